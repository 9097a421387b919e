/*
 * Renders the unit-project tree widget from sysNo. The Widget attribute makes ABP include the
 * zTree scripts and styles and this widget's index.js wherever the widget is used.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.zTree;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.UnitProjectTreeWidget
{
    [Widget(ScriptTypes = new[] { typeof(zTreeScriptContributor) }, StyleTypes = new[] { typeof(zTreeStyleContributor) }, ScriptFiles = new[] { "/Components/ProjectManagement/UnitProjectTreeWidget/index.js" })]
    public class UnitProjectTreeWidgetViewComponent : AbpViewComponent
    {
        public async Task<IViewComponentResult> InvokeAsync(string sysNo)
        {
            var vm = new UnitProjectTreeWidgetViewModel { SysNo = sysNo };
            // The view path is absolute, so moving Default.cshtml requires updating it.
            return await Task.FromResult(View("~/Components/ProjectManagement/UnitProjectTreeWidget/Default.cshtml", vm));
        }
    }
}
