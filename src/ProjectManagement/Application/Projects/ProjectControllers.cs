/*
 * Read-only GET endpoints over the three app services. Query-string values bind to the parameters
 * by name, and absent ones arrive as null, which the services treat as no filter. A list is
 * wrapped in an anonymous object whose Items property the default JSON options write as items.
 */
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;

namespace Zalvotia.Ics.ProjectManagement.Projects;

/// <summary>
/// HTTP API of the projects, read by the list pages, the trees and the project selector. A list
/// answers { items: [...] }.
/// </summary>
[Route("api/ics/project-management/projects/project-info")]
public class ProjectInfoController(IProjectInfoAppService service) : ControllerBase
{
    [HttpGet]
    public async Task<object> GetListAsync(string sysNo, string filter, string name, string code, int? maxResultCount)
    {
        // Without maxResultCount in the query there is no limit. The project selector passes a
        // limit together with filter, which matches name or code.
        return new { Items = await service.GetListAsync(sysNo, filter, name, code, maxResultCount) };
    }

    [HttpGet("{id}")]
    public Task<ProjectInfoDto> GetAsync(Guid id)
    {
        return service.GetAsync(id);
    }
}

[Route("api/ics/project-management/projects/unit-project")]
public class UnitProjectController(IUnitProjectAppService service) : ControllerBase
{
    [HttpGet]
    public async Task<object> GetListAsync(string sysNo, Guid? projectId, string name, string code)
    {
        return new { Items = await service.GetListAsync(sysNo, projectId, name, code) };
    }
}

[Route("api/ics/project-management/projects/part-project")]
public class PartProjectController(IPartProjectAppService service) : ControllerBase
{
    [HttpGet]
    public async Task<object> GetListAsync(string sysNo, Guid? unitProjectId, string name)
    {
        return new { Items = await service.GetListAsync(sysNo, unitProjectId, name) };
    }
}
