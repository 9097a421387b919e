/*
 * Renders the project tree widget with sysNo as its model. The Widget attribute declares the zTree
 * script and style contributors plus this widget's index.js.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.zTree;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.ProjectTreeWidget
{
    [Widget(ScriptTypes = new[] { typeof(zTreeScriptContributor) }, StyleTypes = new[] { typeof(zTreeStyleContributor) }, ScriptFiles = new[] { "/Components/ProjectManagement/ProjectTreeWidget/index.js" })]
    public class ProjectTreeWidgetViewComponent : AbpViewComponent
    {
        public async Task<IViewComponentResult> InvokeAsync(string sysNo)
        {
            var viewModel = new ProjectTreeWidgetViewModel
            {
                SysNo = sysNo
            };

            // Returned without awaiting anything, so the async method finishes synchronously. The
            // view path is absolute and is not resolved by name.
            return View("~/Components/ProjectManagement/ProjectTreeWidget/Default.cshtml", viewModel);
        }
    }
}
