/*
 * Extends the unit project edit form with two hidden inputs, ProjectId and SysNo, which the edit
 * form alone does not carry.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.UnitProject.ViewModels
{
    public class CreateUnitProjectViewModel : EditUnitProjectViewModel
    {
        /// <summary>
        /// 所属工程
        /// </summary>
        [HiddenInput]
        [Display(Name = "UnitProjectProjectId")]
        public Guid ProjectId { get; set; }
        
        [HiddenInput]
        public string SysNo { get; set; }
    }
}
