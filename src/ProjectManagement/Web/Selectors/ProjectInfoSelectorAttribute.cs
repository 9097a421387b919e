/*
 * Selector attribute for project info that fixes the list and single-item endpoints of the
 * project-info API.
 */
using EasyAbp.Abp.TagHelperPlus.EasySelector;

namespace Zalvotia.Ics.ProjectManagement.Web.Selectors
{
    public class ProjectInfoSelectorAttribute : EasySelectorAttribute
    {
        /// <summary>
        /// Callers choose only moduleName, maxResultCount and runScriptOnWindowLoad, and every
        /// other argument is fixed. The single-item URL has an {id} placeholder for the selected
        /// key.
        /// </summary>
        public ProjectInfoSelectorAttribute(
            string moduleName = null,
            int maxResultCount = 10,
            bool runScriptOnWindowLoad = false)
            : base(
                  "/api/ics/project-management/projects/project-info",
                  "/api/ics/project-management/projects/project-info/{id}",
                  "id",
                  "name",
                  "id",
                  "items",
                  moduleName,
                  "filter",
                  maxResultCount,
                  true,
                  runScriptOnWindowLoad,
                  250,
                  0,
                  false)
        {
        }
    }
}
