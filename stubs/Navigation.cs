// Stand-in for ABP's navigation package (Volo.Abp.UI.Navigation), which no registry serves. Sign-in and
// permission management are not rebuilt: a permission is granted when configuration says
// "Permissions:<name>": true.
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.UI.Navigation;

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public class ApplicationMenu(string name)
{
    public string Name { get; } = name;

    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenu AddItem(ApplicationMenuItem item)
    {
        Items.Add(item);
        return this;
    }
}

public class ApplicationMenuItem(string name, string displayName, string url = null) : ApplicationMenu(name)
{
    public string DisplayName { get; } = displayName;

    public string Url { get; } = url;
}

public class MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
{
    public ApplicationMenu Menu { get; } = menu;

    public IServiceProvider ServiceProvider { get; } = serviceProvider;

    public IStringLocalizer GetLocalizer<TResource>() => GetLocalizer(typeof(TResource));

    public IStringLocalizer GetLocalizer(Type resourceType) =>
        ServiceProvider.GetRequiredService<IStringLocalizerFactory>().Create(resourceType);

    public Task<bool> IsGrantedAsync(string permissionName) =>
        Task.FromResult(ServiceProvider.GetRequiredService<IConfiguration>().GetValue<bool>("Permissions:" + permissionName));
}

public interface IMenuManager
{
    Task<ApplicationMenu> GetAsync(string name);
}

/// <summary>
/// Builds a menu by running every contributor of AbpNavigationOptions on it.
/// </summary>
public class MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider) : IMenuManager, ITransientDependency
{
    /// <summary>
    /// This stub returns items in the order contributors add them, unfiltered; ABP's manager also
    /// sorts them by their order and removes items whose required permission is not granted.
    /// </summary>
    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var context = new MenuConfigurationContext(new ApplicationMenu(name), serviceProvider);
        foreach (var contributor in options.Value.MenuContributors)
        {
            await contributor.ConfigureMenuAsync(context);
        }
        return context.Menu;
    }
}
