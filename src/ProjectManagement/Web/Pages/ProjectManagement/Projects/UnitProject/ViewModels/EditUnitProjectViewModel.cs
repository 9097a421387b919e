/*
 * Fields a unit project form can edit; this type is also the source of the map to the update DTO.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.UnitProject.ViewModels
{
    /// <summary>
    /// ProjectName reuses the project-id label key and is marked read-only, so it shows the owning
    /// project instead of taking input. State is an int kept in a hidden field, so it posts back
    /// with the form without being shown.
    /// </summary>
    public class EditUnitProjectViewModel
    {
        /// <summary>
        /// 所属工程
        /// </summary>
        [Display(Name = "UnitProjectProjectId")]
        [ReadOnlyInput]
        public string ProjectName { set; get; }
        
        /// <summary>
        /// 单位工程名称
        /// </summary>
        [Display(Name = "UnitProjectName")]
        public string Name { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        [Display(Name = "UnitProjectCode")]
        public string Code { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [Display(Name = "UnitProjectDescription")]
        [TextArea(Rows = 3)]
        public string Description { get; set; }
        
        /// <summary>
        /// 状态
        /// </summary>
        [Display(Name = "UnitProjectState")]
        [HiddenInput]
        public int State { get; set; }
    }
}
