/*
 * Renders the project tree as a card by placing the system number in a card view model, which
 * inherits all its members from the tree widget's view model.
 */
using Zalvotia.Ics.Cpm.Web.Components.ProjectManagement.ProjectTreeWidget;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.ProjectTreeWidget;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.Cpm.Web.Components.ProjectManagement.ProjectTreeCardWidget;

/// <summary>
/// Carries no Widget attribute, so it contributes no scripts or styles of its own.
/// </summary>
public class ProjectTreeCardWidgetViewComponent : Volo.Abp.AspNetCore.Mvc.AbpViewComponent
{
    public async Task<IViewComponentResult> InvokeAsync(string sysNo)
    {
        var viewModel = new ProjectTreeCardWidgetViewModel { SysNo = sysNo };
        return View("~/Components/ProjectManagement/ProjectTreeCardWidget/Default.cshtml", viewModel);
    }
}

public class ProjectTreeCardWidgetViewModel : ProjectTreeWidgetViewModel
{
}
