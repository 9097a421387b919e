/*
 * Reads, creates and updates projects on the EF context. Unlike the unit and part services, it has
 * no navigation to load, so results are mapped straight from the saved entity. A missing id makes
 * SingleAsync throw.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.ProjectManagement.EntityFrameworkCore;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;

namespace Zalvotia.Ics.ProjectManagement.Projects;

public class ProjectInfoAppService(ProjectManagementDbContext dbContext, IObjectMapper<ProjectManagementApplicationModule> objectMapper)
    : IProjectInfoAppService, ITransientDependency
{
    public async Task<ProjectInfoDto> GetAsync(Guid id)
    {
        return objectMapper.Map<ProjectInfo, ProjectInfoDto>(await dbContext.Projects.SingleAsync(x => x.Id == id));
    }

    public async Task<List<ProjectInfoDto>> GetListAsync(string sysNo, string filter, string name, string code, int? maxResultCount)
    {
        // All conditions are combined with AND. Take the projects Selector river (SEL-1), Selector
        // lake (SEL-2) and Other (SEL-3) in Default. Filter Selector gives Selector lake, then
        // Selector river. Filter SEL with maxResultCount 1 gives only Other, the first by name.
        var projects = await dbContext.Projects
            .Where(x => x.SysNo == sysNo)
            .WhereIf(!filter.IsNullOrEmpty(), x => x.Name.Contains(filter) || x.Code.Contains(filter))
            .WhereIf(!name.IsNullOrEmpty(), x => x.Name.Contains(name))
            .WhereIf(!code.IsNullOrEmpty(), x => x.Code.Contains(code))
            .OrderBy(x => x.Name)
            .Take(maxResultCount ?? int.MaxValue)
            .ToListAsync();
        return objectMapper.Map<List<ProjectInfo>, List<ProjectInfoDto>>(projects);
    }

    public async Task<ProjectInfoDto> CreateAsync(CreateUpdateProjectInfoDto input)
    {
        // The input has no Id, so the entity starts with an empty Guid, and EF assigns a new one
        // when it is added.
        var project = objectMapper.Map<CreateUpdateProjectInfoDto, ProjectInfo>(input);
        dbContext.Projects.Add(project);
        await dbContext.SaveChangesAsync();
        return objectMapper.Map<ProjectInfo, ProjectInfoDto>(project);
    }

    public async Task<ProjectInfoDto> UpdateAsync(Guid id, CreateUpdateProjectInfoDto input)
    {
        var project = objectMapper.Map(input, await dbContext.Projects.SingleAsync(x => x.Id == id));
        await dbContext.SaveChangesAsync();
        return objectMapper.Map<ProjectInfo, ProjectInfoDto>(project);
    }
}
