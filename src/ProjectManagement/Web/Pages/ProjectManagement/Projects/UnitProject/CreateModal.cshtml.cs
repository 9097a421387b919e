/*
 * Page model of the unit-project create dialog. On GET it loads the project named by the query's
 * ProjectId and fills ViewModel with that id, the project's name and the query's SysNo. On POST
 * only the posted ViewModel is used: it is mapped to a CreateUnitProjectDto, passed to the
 * unit-project service, and the handler answers 204 No Content.
 */
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.UnitProject.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;
using Zalvotia.Ics.ProjectManagement.Projects;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.UnitProject
{
    /// <summary>
    /// Pop-up form that creates a unit project under the project given by ProjectId.
    /// </summary>
    public class CreateModalModel : ProjectManagementPageModel
    {
        /// <summary>
        /// Filled from the query string of the GET that opens the dialog; if it is absent, it stays
        /// Guid.Empty and that is the id passed to GetAsync.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        public Guid ProjectId { get; set; }

        [BindProperty(SupportsGet = true)]
        public string SysNo { get; set; }

        [BindProperty]
        public CreateUnitProjectViewModel ViewModel { get; set; }

        private readonly IUnitProjectAppService _service;
        private readonly IProjectInfoAppService _projectInfoService;

        public CreateModalModel(IUnitProjectAppService service, IProjectInfoAppService projectInfoService)
        {
            _service = service;
            _projectInfoService = projectInfoService;
        }

        public virtual async Task OnGetAsync()
        {
            var project = await _projectInfoService.GetAsync(ProjectId);
            // The project's name is shown read-only; its id and the SysNo are posted back in hidden fields.
            ViewModel = new CreateUnitProjectViewModel
            {
                ProjectId = ProjectId,
                ProjectName = project.Name,
                SysNo = SysNo
            };
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateUnitProjectViewModel, CreateUnitProjectDto>(ViewModel);
            await _service.CreateAsync(dto);
            // The empty 204 returns nothing about the created unit project; an exception from
            // CreateAsync propagates instead.
            return NoContent();
        }
    }
}
