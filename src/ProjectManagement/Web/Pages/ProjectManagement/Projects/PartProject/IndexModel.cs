/*
 * Page model for the part project list page. SysNo arrives from the request, including GET
 * requests, and is kept in a hidden field, while Filter defines a small name search box.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject;

public class IndexModel : ProjectManagementPageModel
{
    /// <summary>
    /// With SupportsGet, a SysNo in the query string binds on the initial page load, not just on
    /// posts.
    /// </summary>
    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public string SysNo { get; set; }

    public CpmComponentFilterInput Filter { get; set; }

    public class CpmComponentFilterInput
    {
        [FormControlSize(AbpFormControlSize.Small)]
        [Display(Name = "PartProjectName")]
        public string Name { get; set; }
    }
}
