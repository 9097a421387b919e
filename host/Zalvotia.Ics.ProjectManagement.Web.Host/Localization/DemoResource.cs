namespace Zalvotia.Ics.ProjectManagement.Web.Host.Localization;

/// <summary>
/// Menu texts of the example subsystem, in DemoResource.resx beside this file.
/// </summary>
public class DemoResource
{
}
