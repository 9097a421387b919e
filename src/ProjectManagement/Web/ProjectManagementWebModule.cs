/*
 * Plugs the project management web layer into an ABP application. Pre-configuration registers the
 * data-annotation localization resource and adds this assembly as an MVC application part.
 * Configuration then adds the menu, embedded files and a validated AutoMapper mapper.
 */
using Bangle.Abp.TagHelperPlus;
using Zalvotia.Ics.ProjectManagement.Web.Menus;
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.ProjectManagement.Localization;
using Zalvotia.Ics.ProjectManagement.Web.Shared;

namespace Zalvotia.Ics.ProjectManagement.Web;

[DependsOn(typeof(ProjectManagementWebSharedModule))]
[DependsOn(typeof(BangleAbpTagHelperPlusModule))]
public class ProjectManagementWebModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.PreConfigure<AbpMvcDataAnnotationsLocalizationOptions>(options =>
        {
            // Lets Display attribute names in this assembly's view models resolve as keys in
            // ProjectManagementResource.
            options.AddAssemblyResource(typeof(ProjectManagementResource), typeof(ProjectManagementWebModule).Assembly);
        });
        
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Makes MVC discover the pages and page models compiled into this assembly.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(ProjectManagementWebModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new ProjectManagementMenuContributor());
        });

        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            options.FileSets.AddEmbedded<ProjectManagementWebModule>();
        });

        context.Services.AddAutoMapperObjectMapper<ProjectManagementWebModule>();

        Configure<AbpAutoMapperOptions>(options =>
        {
            // validate: true checks that every destination member of each map in the assembly's
            // profiles is mapped, so a form or DTO member with no counterpart fails the check.
            options.AddMaps<ProjectManagementWebModule>(validate: true);
        });
    }
}
