/*
 * Form model shared by the project create and edit modals. It is mapped from the project DTO when
 * editing and mapped to the create/update DTO on submit. Each Display name is a localization key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.ProjectManagement.Enums;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.ProjectInfo.ViewModels
{
    /// <summary>
    /// Property names drive the AutoMapper maps in the web profile, and the module validates those
    /// maps. Renaming a member here without a matching DTO member therefore makes that validation
    /// fail.
    /// </summary>
    public class CreateEditProjectInfoViewModel
    {
        /// <summary>
        /// 工程名称
        /// </summary>
        [Display(Name = "ProjectInfoName")]
        public string Name { get; set; }

        /// <summary>
        /// 工程简称
        /// </summary>
        [Display(Name = "ProjectInfoShortName")]
        public string ShortName { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        [Display(Name = "ProjectInfoCode")]
        public string Code { get; set; }
        
        /// <summary>
        /// 开工日期
        /// </summary>
        [Display(Name = "ProjectInfoStartTime")]
        
        public DateTime StartTime { get; set; }
        
        /// <summary>
        /// 项目归属人
        /// </summary>
        [Display(Name = "ProjectInfoOwner")]
        public string Owner { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        [Display(Name = "ProjectInfoDescription")]
        [TextArea(Rows = 3)] 
        public string Description { get; set; }
        
        /// <summary>
        /// 状态
        /// </summary>
        [Display(Name = "ProjectInfoState")]
        public ProjectInfoState State { get; set; }
        
        /// <summary>
        /// Hidden, so the SysNo seeded by the create page's GET handler is posted back inside the
        /// form model.
        /// </summary>
        [HiddenInput]
        public string SysNo { get; set; }
    }
}
