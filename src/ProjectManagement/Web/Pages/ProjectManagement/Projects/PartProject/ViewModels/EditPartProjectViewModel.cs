/*
 * Fields shared by the part project edit and create forms: read-only parent names, editable name
 * and description, and a hidden state.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject.ViewModels;

public class EditPartProjectViewModel
{
    /// <summary>
    /// The name is shown for context but cannot be edited. It shares the PartProjectProjectId label
    /// with the hidden ProjectId in the create model.
    /// </summary>
    [ReadOnlyInput]
    [Display(Name = "PartProjectProjectId")]
    public string ProjectName { get; set; }

    [ReadOnlyInput]
    [Display(Name = "PartProjectUnitProjectId")]
    public string UnitProjectName { get; set; }

    [Display(Name = "PartProjectName")]
    public string Name { get; set; }

    [Display(Name = "PartProjectDescription")]
    [TextArea(Rows = 3)]
    public string Description { get; set; }

    /// <summary>
    /// State is hidden rather than editable, so its value is sent back with the form unchanged.
    /// </summary>
    [Display(Name = "PartProjectState")]
    [HiddenInput]
    public int State { get; set; }
}
