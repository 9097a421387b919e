/*
 * Renders the unit-project tree card, wrapping sysNo in its view model.
 */
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.UnitProjectTreeCardWidget
{
    public class UnitProjectTreeCardWidgetViewComponent : AbpViewComponent
    {
        public async Task<IViewComponentResult> InvokeAsync(string sysNo)
        {
            var vm = new UnitProjectTreeCardWidgetViewModel { SysNo = sysNo };
            // Task.FromResult wraps the synchronous View result to fit the async signature.
            return await Task.FromResult(View("~/Components/ProjectManagement/UnitProjectTreeCardWidget/Default.cshtml", vm));
        }
    }
}
