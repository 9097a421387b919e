/*
 * Prepares and submits the form that creates a project record. GET builds an empty form model
 * seeded with the SysNo from the query string and with today's date as the start date. POST maps
 * the posted form to a create DTO and hands it to the service.
 */
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.ProjectInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;
using Zalvotia.Ics.ProjectManagement.Projects;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.ProjectInfo
{
    public class CreateModalModel : ProjectManagementPageModel
    {
        /// <summary>
        /// Used by the GET handler only to seed ViewModel.SysNo, whose hidden field carries the
        /// value into the POST.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        public string SysNo { get; set; }
        
        [BindProperty]
        public CreateEditProjectInfoViewModel ViewModel { get; set; }

        private readonly IProjectInfoAppService _service;

        public CreateModalModel(IProjectInfoAppService service)
        {
            _service = service;
        }

        public virtual Task OnGetAsync()
        {
            ViewModel = new CreateEditProjectInfoViewModel();
            
            ViewModel.SysNo = SysNo;
            ViewModel.StartTime = DateTime.Today;

            return Task.CompletedTask;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditProjectInfoViewModel, CreateUpdateProjectInfoDto>(ViewModel);
            await _service.CreateAsync(dto);
            return NoContent();
        }
    }
}
