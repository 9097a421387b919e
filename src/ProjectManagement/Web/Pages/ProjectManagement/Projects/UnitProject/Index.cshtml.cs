/*
 * Gives the unit project list page the SysNo from the query string as a hidden field. It also
 * supplies a small name-and-code filter form labelled through localization keys.
 */
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.UnitProject.ViewModels;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.UnitProject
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
            [Display(Name = "UnitProjectName")]
            [FormControlSize(AbpFormControlSize.Small)]
            public string Name { get; set; }

            [Display(Name = "UnitProjectCode")]
            [FormControlSize(AbpFormControlSize.Small)]
            public string Code { get; set; }
        }
    }
}
