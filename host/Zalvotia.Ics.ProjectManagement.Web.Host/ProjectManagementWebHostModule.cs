using Volo.Abp.DependencyInjection;
using Volo.Abp.Modularity;
using Zalvotia.Ics.ProjectManagement.Web.Host.Localization;

namespace Zalvotia.Ics.ProjectManagement.Web.Host;

/// <summary>
/// The example host: the module's web layer and back end, nothing else.
/// </summary>
[DependsOn(typeof(ProjectManagementWebModule), typeof(ProjectManagementApplicationModule))]
public class ProjectManagementWebHostModule : AbpModule
{
}

/// <summary>
/// An example subsystem: its own menu group and records with SysNo "Demo".
/// </summary>
public class DemoProjectManagementConfig : IProjectManagementConfig, ITransientDependency
{
    public string Name => "Demo";

    public Type LocalizationResource => typeof(DemoResource);
}
