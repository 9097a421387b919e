/*
 * Edits one part project in a modal. GET loads the record by Id and maps it into the form model.
 * POST maps the posted form into a create-shaped DTO and sends it as an update for that Id.
 */
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;
using Zalvotia.Ics.ProjectManagement.Projects;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject
{
    public class EditModalModel : ProjectManagementPageModel
    {
        /// <summary>
        /// Bound on GET and rendered as a hidden field, so the Id that opened the modal is posted
        /// back and picks the record to update.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreatePartProjectViewModel ViewModel { get; set; }

        private readonly IPartProjectAppService _service;

        public EditModalModel(IPartProjectAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<PartProjectDto, CreatePartProjectViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto=ObjectMapper.Map<CreatePartProjectViewModel, CreatePartProjectDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
