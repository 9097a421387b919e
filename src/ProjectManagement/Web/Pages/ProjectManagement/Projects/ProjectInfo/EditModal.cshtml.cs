/*
 * Edits one project record in a modal. GET fetches the record by Id and maps it into the form
 * model shared with the create modal. POST maps the posted form into the same DTO type that
 * creation uses and passes it to the service's update with the Id.
 */
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.ProjectInfo.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.ProjectManagement.Projects;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.ProjectInfo
{
    public class EditModalModel : ProjectManagementPageModel
    {
        /// <summary>
        /// Bound on GET and emitted as a hidden field, so the POST updates the same record that the
        /// GET loaded.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditProjectInfoViewModel ViewModel { get; set; }

        private readonly IProjectInfoAppService _service;

        public EditModalModel(IProjectInfoAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<ProjectInfoDto, CreateEditProjectInfoViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateEditProjectInfoViewModel, CreateUpdateProjectInfoDto>(ViewModel);
            await _service.UpdateAsync(Id,dto);
            return NoContent();
        }
    }
}
