/*
 * Renders the unit project tree as a card: InvokeAsync stores the system number in a view model
 * that adds nothing to the unit tree widget's model, then returns a fixed Razor view.
 */
using Zalvotia.Ics.Cpm.Web.Components.ProjectManagement.UnitProjectTreeWidget;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.UnitProjectTreeWidget;
using System;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Cpm.Web.Components.ProjectManagement.UnitProjectTreeCardWidget;

public class UnitProjectTreeCardWidgetViewComponent : Volo.Abp.AspNetCore.Mvc.AbpViewComponent
{
    public async Task<IViewComponentResult> InvokeAsync(string sysNo)
    {
        var viewModel = new UnitProjectTreeCardWidgetViewModel { SysNo = sysNo };
        // Because of the full app-root path, the view is found only at this location and not
        // through component naming conventions.
        return await Task.FromResult(View("~/Components/ProjectManagement/UnitProjectTreeCardWidget/Default.cshtml", viewModel))
            .ConfigureAwait(false);
    }
}

public class UnitProjectTreeCardWidgetViewModel : UnitProjectTreeWidgetViewModel
{
}
