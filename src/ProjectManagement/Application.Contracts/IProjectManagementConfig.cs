namespace Zalvotia.Ics.ProjectManagement;

/// <summary>
/// A subsystem with its own project-management menu group. Its Name is the SysNo of its records.
/// </summary>
public interface IProjectManagementConfig
{
    string Name { get; }

    /// <summary>
    /// Resource of the group's menu texts.
    /// </summary>
    Type LocalizationResource { get; }
}
