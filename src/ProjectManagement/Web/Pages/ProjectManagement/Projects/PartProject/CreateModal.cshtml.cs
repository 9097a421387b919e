/*
 * Page model of the part-project create dialog. On GET it loads the parent unit project named by
 * the query's UnitProjectId and fills ViewModel from that unit project's parent project id and
 * name, its own id and name, and the query's SysNo. On POST only the posted ViewModel is used: it
 * is mapped to a CreatePartProjectDto, passed to the part-project service, and the handler answers
 * 204 No Content.
 */
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject.ViewModels;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;
using Zalvotia.Ics.ProjectManagement.Projects;

namespace Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject
{
    /// <summary>
    /// Pop-up form that creates a part project under the unit project given by UnitProjectId.
    /// </summary>
    public class CreateModalModel : ProjectManagementPageModel
    {
        /// <summary>
        /// SupportsGet lets the query string of the GET that opens the dialog fill this; if it is
        /// absent, it stays Guid.Empty and GetAsync is asked for that id.
        /// </summary>
        [BindProperty(SupportsGet = true)]
        public Guid UnitProjectId { get; set; }

        [BindProperty(SupportsGet = true)]
        public string SysNo { get; set; }

        [BindProperty]
        public CreatePartProjectViewModel ViewModel { get; set; }

        private readonly IPartProjectAppService _service;
        private readonly IUnitProjectAppService _unitProjectService;

        public CreateModalModel(IPartProjectAppService service, IUnitProjectAppService unitProjectService)
        {
            _service = service;
            _unitProjectService = unitProjectService;
        }

        public virtual async Task OnGetAsync()
        {
            var unitProject = await _unitProjectService.GetAsync(UnitProjectId);
            // The parents' names are shown read-only; their ids and the SysNo are posted back in hidden
            // fields.
            ViewModel = new CreatePartProjectViewModel
            {
                ProjectId = unitProject.ProjectId,
                ProjectName = unitProject.ProjectName,
                UnitProjectId = UnitProjectId,
                UnitProjectName = unitProject.Name,
                SysNo = SysNo
            };
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreatePartProjectViewModel, CreatePartProjectDto>(ViewModel);
            await _service.CreateAsync(dto);
            // The empty 204 sends nothing about the new record back; an exception from CreateAsync
            // propagates instead of reaching this line.
            return NoContent();
        }
    }
}
