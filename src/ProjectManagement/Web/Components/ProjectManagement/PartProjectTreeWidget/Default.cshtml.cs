/*
 * Renders the part-project tree widget and passes sysNo to its Razor view. The zTree assets and
 * the widget's own index.js are declared on the class for ABP's widget bundling.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.zTree;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.PartProjectTreeWidget
{
    /// <summary>
    /// ABP adds these script and style contributors and index.js to pages that use this widget.
    /// </summary>
    [Widget(ScriptTypes = new[] { typeof(zTreeScriptContributor) }, StyleTypes = new[] { typeof(zTreeStyleContributor) }, ScriptFiles = new[] { "/Components/ProjectManagement/PartProjectTreeWidget/index.js" })]
    public class PartProjectTreeWidgetViewComponent : AbpViewComponent
    {
        public async Task<IViewComponentResult> InvokeAsync(string sysNo)
        {
            var viewModel = new PartProjectTreeWidgetViewModel
            {
                SysNo = sysNo
            };

            return await Task.FromResult(View("~/Components/ProjectManagement/PartProjectTreeWidget/Default.cshtml", viewModel));
        }
    }
}
