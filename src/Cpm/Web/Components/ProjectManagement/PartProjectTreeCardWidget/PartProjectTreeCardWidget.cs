/*
 * Renders a card-style part project tree by putting the system number into a view model and
 * returning a fixed Razor view. That view model adds nothing to the part tree widget's own model.
 */
using Zalvotia.Ics.Cpm.Web.Components.ProjectManagement.PartProjectTreeWidget;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.PartProjectTreeWidget;
using System;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Cpm.Web.Components.ProjectManagement.PartProjectTreeCardWidget;

public class PartProjectTreeCardWidgetViewComponent : Volo.Abp.AspNetCore.Mvc.AbpViewComponent
{
    /// <summary>
    /// sysNo is copied unchanged, so null or empty values reach the view as they are.
    /// </summary>
    public async Task<IViewComponentResult> InvokeAsync(string sysNo)
    {
        var viewModel = new PartProjectTreeCardWidgetViewModel { SysNo = sysNo };
        return await Task.FromResult(View("~/Components/ProjectManagement/PartProjectTreeCardWidget/Default.cshtml", viewModel))
            .ConfigureAwait(false);
    }
}

public class PartProjectTreeCardWidgetViewModel : PartProjectTreeWidgetViewModel
{
}
