/*
 * Base class for this module's Razor pages, pointing localization and object mapping at the
 * module's own resource and web module.
 */
using Zalvotia.Ics.ProjectManagement.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages
{
    public abstract class ProjectManagementPageModel : AbpPageModel
    {
        protected ProjectManagementPageModel()
        {
            LocalizationResourceType = typeof(ProjectManagementResource);
            ObjectMapperContext = typeof(ProjectManagementWebModule);
        }
    }
}
