/*
 * Registers the module's back end. Its assembly becomes an MVC application part, so its
 * controllers are routed. Its DbContext opens SQLite with a connection string read from
 * configuration. Its AutoMapper profiles feed an object mapper keyed to this module. At
 * initialization it creates the schema before the host takes requests.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Zalvotia.Ics.ProjectManagement.EntityFrameworkCore;

namespace Zalvotia.Ics.ProjectManagement;

/// <summary>
/// Back end of the module: the app services, their HTTP API and the SQLite database (connection string
/// "ProjectManagement"), whose schema is created at start.
/// </summary>
[DependsOn(typeof(AbpAspNetCoreMvcModule), typeof(AbpAutoMapperModule))]
public class ProjectManagementApplicationModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // This is a pre-configured IMvcBuilder action, so it must be registered in
            // PreConfigureServices, before AbpAspNetCoreMvcModule runs the collected actions in
            // its ConfigureServices.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(ProjectManagementApplicationModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddDbContext<ProjectManagementDbContext>((serviceProvider, options) =>
            options.UseSqlite(serviceProvider.GetRequiredService<IConfiguration>().GetConnectionString("ProjectManagement")));

        context.Services.AddAutoMapperObjectMapper<ProjectManagementApplicationModule>();
        Configure<AbpAutoMapperOptions>(options =>
        {
            options.AddMaps<ProjectManagementApplicationModule>();
        });
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // DbContext is scoped, hence the scope. EnsureCreated adds the schema only when the
        // database has no tables; it never alters an existing schema.
        scope.ServiceProvider.GetRequiredService<ProjectManagementDbContext>().Database.EnsureCreated();
    }
}
