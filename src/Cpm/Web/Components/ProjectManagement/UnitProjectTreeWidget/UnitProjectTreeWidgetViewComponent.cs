/*
 * Declares the unit project tree widget. Its attribute adds the zTree scripts and styles plus the
 * widget's index.js to pages that render it, and InvokeAsync passes the system number to its view.
 */
using Zalvotia.Abp.AspNetCore.Mvc.UI.Packages.zTree;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.UnitProjectTreeWidget;
using System;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Cpm.Web.Components.ProjectManagement.UnitProjectTreeWidget;

[Widget(ScriptFiles = new[] { "/Components/ProjectManagement/UnitProjectTreeWidget/index.js" }
    , ScriptTypes = new[] { typeof(zTreeScriptContributor) }
    , StyleTypes = new[] { typeof(zTreeStyleContributor) })]
public class UnitProjectTreeWidgetViewComponent : Volo.Abp.AspNetCore.Mvc.AbpViewComponent
{
    // No lookup or validation happens here, so sysNo goes into the view model as given, including
    // null or empty values.
    public async Task<IViewComponentResult> InvokeAsync(string sysNo)
    {
        var viewModel = new UnitProjectTreeWidgetViewModel { SysNo = sysNo };
        return await Task.FromResult(View("~/Components/ProjectManagement/UnitProjectTreeWidget/Default.cshtml", viewModel))
            .ConfigureAwait(false);
    }
}
