/*
 * Edits one unit project in a modal. GET loads the record by Id and fills the form with a
 * CreateUnitProjectViewModel. POST binds the narrower EditUnitProjectViewModel, maps it to the
 * update DTO and sends it with the Id.
 */
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.UnitProject.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using System;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;
using Zalvotia.Ics.ProjectManagement.Projects;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.UnitProject
{
    public class EditModalModel : ProjectManagementPageModel
    {
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public EditUnitProjectViewModel ViewModel { get; set; }

        private readonly IUnitProjectAppService _service;

        public EditModalModel(IUnitProjectAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            // The derived create model fits the EditUnitProjectViewModel property, and the profile
            // maps UnitProjectDto only to that derived type.
            ViewModel = ObjectMapper.Map<UnitProjectDto, CreateUnitProjectViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditUnitProjectViewModel, UpdateUnitProjectDto>(ViewModel);
            await _service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
