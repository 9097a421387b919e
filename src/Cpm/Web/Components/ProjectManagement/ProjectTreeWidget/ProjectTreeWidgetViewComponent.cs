/*
 * Declares the project tree widget, whose attribute pulls the zTree scripts, the zTree styles and
 * its own index.js into any page that renders it. InvokeAsync only forwards the system number.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.zTree;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.ProjectTreeWidget;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.Cpm.Web.Components.ProjectManagement.ProjectTreeWidget;


[Widget(ScriptFiles = new[] { "/Components/ProjectManagement/ProjectTreeWidget/index.js" }
    , ScriptTypes = new[] { typeof(zTreeScriptContributor) }
    , StyleTypes = new[] { typeof(zTreeStyleContributor) })]
public class ProjectTreeWidgetViewComponent : Volo.Abp.AspNetCore.Mvc.AbpViewComponent
{
    public async Task<IViewComponentResult> InvokeAsync(string sysNo)
    {
        var viewModel = new ProjectTreeWidgetViewModel { SysNo = sysNo };
        // The view is returned directly without awaiting anything, and sysNo reaches the model
        // unchecked, even when null.
        return View("~/Components/ProjectManagement/ProjectTreeWidget/Default.cshtml", viewModel);
    }
}
