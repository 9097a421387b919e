/*
 * Declares the part project tree widget. Its Widget attribute has pages that render it include the
 * zTree scripts, the zTree styles and the widget's own index.js, while InvokeAsync only hands the
 * system number to the view.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.zTree;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.PartProjectTreeWidget;
using System;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.ObjectMapping;

namespace Zalvotia.Ics.Cpm.Web.Components.ProjectManagement.PartProjectTreeWidget;


[Widget(ScriptFiles = new[] { "/Components/ProjectManagement/PartProjectTreeWidget/index.js" }
    , ScriptTypes = new[] { typeof(zTreeScriptContributor) }
    , StyleTypes = new[] { typeof(zTreeStyleContributor) })]
public class PartProjectTreeWidgetViewComponent : Volo.Abp.AspNetCore.Mvc.AbpViewComponent
{
    public async Task<IViewComponentResult> InvokeAsync(string sysNo)
    {
        var viewModel = new PartProjectTreeWidgetViewModel { SysNo = sysNo };
        // Task.FromResult wraps the view result, which is built synchronously. The app-root path
        // starting with ~ bypasses the usual view component lookup.
        return await Task.FromResult(View("~/Components/ProjectManagement/PartProjectTreeWidget/Default.cshtml", viewModel))
            .ConfigureAwait(false);
    }
}
