// Stand-in for ABP's MVC UI packages (Volo.Abp.AspNetCore.Mvc, .Mvc.UI, .Mvc.UI.Bootstrap, .Mvc.UI.Widgets,
// .Mvc.UI.Bundling), which no registry serves: only the members this solution calls.
using System.Reflection;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewComponents;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.Bundling;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.AspNetCore.Mvc
{
    /// <summary>
    /// Adds MVC with the modules' pre-configured actions, data-annotation localization, widgets and the
    /// virtual files (this assembly's abp/*.js among them) as static files.
    /// </summary>
    public class AbpAspNetCoreMvcModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            var localization = context.Services.ExecutePreConfiguredActions<AbpMvcDataAnnotationsLocalizationOptions>();
            var mvcBuilder = context.Services.AddMvc().AddDataAnnotationsLocalization(options =>
                options.DataAnnotationLocalizerProvider = (type, factory) =>
                    factory.Create(localization.AssemblyResources.GetValueOrDefault(type.Assembly) ?? type));
            context.Services.ExecutePreConfiguredActions(mvcBuilder);
            context.Services.Replace(ServiceDescriptor.Transient<IViewComponentHelper, WidgetViewComponentHelper>());

            Configure<AbpVirtualFileSystemOptions>(options => options.FileSets.AddEmbedded<AbpAspNetCoreMvcModule>());
            context.Services.AddOptions<StaticFileOptions>().Configure<IOptions<AbpVirtualFileSystemOptions>, IWebHostEnvironment>(
                (options, files, env) => options.FileProvider = new CompositeFileProvider(files.Value.FileSets.Prepend(env.WebRootFileProvider)));
        }
    }

    public abstract class AbpViewComponent : ViewComponent
    {
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        public Type LocalizationResourceType { get; set; }

        /// <summary>
        /// The module whose AutoMapper object mapper ObjectMapper uses.
        /// </summary>
        public Type ObjectMapperContext { get; set; }

        /// <summary>
        /// With ObjectMapperContext unset, this stub throws from MakeGenericType, whereas ABP falls
        /// back to the default IObjectMapper.
        /// </summary>
        public IObjectMapper ObjectMapper => (IObjectMapper)HttpContext.RequestServices
            .GetRequiredService(typeof(IObjectMapper<>).MakeGenericType(ObjectMapperContext));

        protected virtual NoContentResult NoContent() => new();
    }
}

namespace Volo.Abp.AspNetCore.Mvc.Localization
{
    public class AbpMvcDataAnnotationsLocalizationOptions
    {
        public Dictionary<Assembly, Type> AssemblyResources { get; } = new();

        /// <summary>
        /// Display names in the view models of this assembly are keys into the resource.
        /// </summary>
        public void AddAssemblyResource(Type resourceType, params Assembly[] assemblies)
        {
            foreach (var assembly in assemblies)
            {
                AssemblyResources[assembly] = resourceType;
            }
        }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpMvcBuilderExtensions
    {
        public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
        {
            if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
            {
                mvcBuilder.AddApplicationPart(assembly);
            }
        }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    public enum AbpFormControlSize
    {
        Default,
        Small,
        Medium,
        Large
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class FormControlSize(AbpFormControlSize size) : Attribute
    {
        public AbpFormControlSize Size { get; } = size;
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class TextArea : Attribute
    {
        public int Rows { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ReadOnlyInput : Attribute
    {
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bundling
{
    public class BundleConfigurationContext
    {
        public List<string> Files { get; } = new();
    }

    public abstract class BundleContributor
    {
        public abstract void ConfigureBundle(BundleConfigurationContext context);
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets
{
    /// <summary>
    /// Styles and scripts that are written into the page before the widget wherever it is invoked.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetAttribute : Attribute
    {
        public Type[] StyleTypes { get; set; } = [];
        public Type[] ScriptTypes { get; set; } = [];
        public string[] ScriptFiles { get; set; } = [];
    }

    /// <summary>
    /// The view component helper of the pages: writes a widget's files before its output.
    /// </summary>
    public class WidgetViewComponentHelper(IServiceProvider serviceProvider) : IViewComponentHelper, IViewContextAware
    {
        private readonly DefaultViewComponentHelper _inner = ActivatorUtilities.CreateInstance<DefaultViewComponentHelper>(serviceProvider);

        public void Contextualize(ViewContext viewContext) => _inner.Contextualize(viewContext);

        public Task<IHtmlContent> InvokeAsync(string name, object arguments) => _inner.InvokeAsync(name, arguments);

        public async Task<IHtmlContent> InvokeAsync(Type componentType, object arguments)
        {
            var content = await _inner.InvokeAsync(componentType, arguments);
            var widget = componentType.GetCustomAttribute<WidgetAttribute>();
            if (widget == null)
            {
                return content;
            }

            var html = new HtmlContentBuilder();
            foreach (var file in Files(widget.StyleTypes))
            {
                html.AppendHtml($"<link rel=\"stylesheet\" href=\"{file}\" />");
            }
            foreach (var file in Files(widget.ScriptTypes).Concat(widget.ScriptFiles))
            {
                html.AppendHtml($"<script src=\"{file}\"></script>");
            }
            return html.AppendHtml(content);
        }

        private static List<string> Files(Type[] contributorTypes)
        {
            var context = new BundleConfigurationContext();
            foreach (var type in contributorTypes)
            {
                ((BundleContributor)Activator.CreateInstance(type)).ConfigureBundle(context);
            }
            return context.Files;
        }
    }
}
