/*
 * Gives the project list page two things: the SysNo from the query string, kept as a hidden field,
 * and a small name-and-code filter form whose labels are localization keys.
 */
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.ProjectInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.ProjectInfo
{
    public class IndexModel : ProjectManagementPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public string SysNo { get; set; }

        /// <summary>
        /// Has no binding attribute, so no request ever fills it.
        /// </summary>
        public CpmComponentFilterInput Filter { get; set; }

        public class CpmComponentFilterInput
        {
            [Display(Name = "ProjectInfoName")]
            [FormControlSize(AbpFormControlSize.Small)]
            public string Name { get; set; }

            [Display(Name = "ProjectInfoCode")]
            [FormControlSize(AbpFormControlSize.Small)]
            public string Code { get; set; }
        }
    }
}
