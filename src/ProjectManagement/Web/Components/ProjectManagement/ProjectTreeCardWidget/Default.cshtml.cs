/*
 * Renders the project tree card from sysNo through a fixed Razor view path.
 */
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.ProjectTreeCardWidget
{
    public class ProjectTreeCardWidgetViewComponent : AbpViewComponent
    {
        public async Task<IViewComponentResult> InvokeAsync(string sysNo)
        {
            var viewModel = new ProjectTreeCardWidgetViewModel
            {
                SysNo = sysNo
            };

            // View is returned directly. The method awaits nothing, so it completes synchronously.
            return View("~/Components/ProjectManagement/ProjectTreeCardWidget/Default.cshtml", viewModel);
        }
    }
}
