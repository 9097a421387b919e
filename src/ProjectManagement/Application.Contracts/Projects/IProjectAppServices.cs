using Zalvotia.Ics.ProjectManagement.Projects.Dtos;

namespace Zalvotia.Ics.ProjectManagement.Projects;

public interface IProjectInfoAppService
{
    Task<ProjectInfoDto> GetAsync(Guid id);

    /// <summary>
    /// Projects of sysNo; filter matches name or code. At most maxResultCount, all when null.
    /// </summary>
    Task<List<ProjectInfoDto>> GetListAsync(string sysNo, string filter, string name, string code, int? maxResultCount);

    Task<ProjectInfoDto> CreateAsync(CreateUpdateProjectInfoDto input);

    Task<ProjectInfoDto> UpdateAsync(Guid id, CreateUpdateProjectInfoDto input);
}

public interface IUnitProjectAppService
{
    Task<UnitProjectDto> GetAsync(Guid id);

    /// <summary>
    /// Unit projects of sysNo, of one project when projectId is given.
    /// </summary>
    Task<List<UnitProjectDto>> GetListAsync(string sysNo, Guid? projectId, string name, string code);

    Task<UnitProjectDto> CreateAsync(CreateUnitProjectDto input);

    Task<UnitProjectDto> UpdateAsync(Guid id, UpdateUnitProjectDto input);
}

public interface IPartProjectAppService
{
    Task<PartProjectDto> GetAsync(Guid id);

    /// <summary>
    /// Part projects of sysNo, of one unit project when unitProjectId is given.
    /// </summary>
    Task<List<PartProjectDto>> GetListAsync(string sysNo, Guid? unitProjectId, string name);

    Task<PartProjectDto> CreateAsync(CreatePartProjectDto input);

    Task<PartProjectDto> UpdateAsync(Guid id, UpdatePartProjectDto input);
}
