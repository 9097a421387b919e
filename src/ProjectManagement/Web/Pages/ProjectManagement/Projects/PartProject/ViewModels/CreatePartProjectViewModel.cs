/*
 * Model for the create form. It adds hidden project, unit project and SysNo values to the
 * inherited edit fields, so the new part's parent identifiers post back along with the entered
 * name and description.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject.ViewModels;

public class CreatePartProjectViewModel : EditPartProjectViewModel
{
    [HiddenInput]
    [Display(Name = "PartProjectProjectId")]
    public Guid ProjectId { get; set; }

    [HiddenInput]
    [Display(Name = "PartProjectUnitProjectId")]
    public Guid UnitProjectId { get; set; }

    [HiddenInput]
    public string SysNo { get; set; }
}
