/*
 * Renders the part-project tree card. The caller's sysNo is copied into a view model and handed to
 * a fixed Razor view.
 */
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.PartProjectTreeCardWidget
{
    public class PartProjectTreeCardWidgetViewComponent : AbpViewComponent
    {
        public async Task<IViewComponentResult> InvokeAsync(string sysNo)
        {
            var viewModel = new PartProjectTreeCardWidgetViewModel
            {
                SysNo = sysNo
            };

            // The absolute view path bypasses view-name lookup. Task.FromResult only adapts the
            // synchronous View call to the async signature.
            return await Task.FromResult(View("~/Components/ProjectManagement/PartProjectTreeCardWidget/Default.cshtml", viewModel));
        }
    }
}
