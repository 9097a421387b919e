using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.ProjectManagement.Web.Shared;

/// <summary>
/// What the module's web layer shares with the host: MVC and object mapping.
/// </summary>
[DependsOn(typeof(AbpAspNetCoreMvcModule), typeof(AbpAutoMapperModule))]
public class ProjectManagementWebSharedModule : AbpModule
{
}
