namespace Zalvotia.Ics.ProjectManagement.Localization;

/// <summary>
/// Texts of the module, in ProjectManagementResource.resx beside this file.
/// </summary>
public class ProjectManagementResource
{
}
