/*
 * Reads and writes part projects through the EF context and the module's object mapper. Every read
 * includes Project and UnitProject so that the mapper can flatten their names. Updates map onto
 * the tracked entity and then save, so only Name, Description and State change.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.ProjectManagement.EntityFrameworkCore;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;

namespace Zalvotia.Ics.ProjectManagement.Projects;

public class PartProjectAppService(ProjectManagementDbContext dbContext, IObjectMapper<ProjectManagementApplicationModule> objectMapper)
    : IPartProjectAppService, ITransientDependency
{
    public async Task<PartProjectDto> GetAsync(Guid id)
    {
        return objectMapper.Map<PartProject, PartProjectDto>(await FindAsync(id));
    }

    public async Task<List<PartProjectDto>> GetListAsync(string sysNo, Guid? unitProjectId, string name)
    {
        // SysNo is always matched exactly. The unit project and name filters apply only when
        // given, and the name is a substring match, ordered by name.
        var partProjects = await dbContext.PartProjects.Include(x => x.Project).Include(x => x.UnitProject)
            .Where(x => x.SysNo == sysNo)
            .WhereIf(unitProjectId.HasValue, x => x.UnitProjectId == unitProjectId)
            .WhereIf(!name.IsNullOrEmpty(), x => x.Name.Contains(name))
            .OrderBy(x => x.Name)
            .ToListAsync();
        return objectMapper.Map<List<PartProject>, List<PartProjectDto>>(partProjects);
    }

    public async Task<PartProjectDto> CreateAsync(CreatePartProjectDto input)
    {
        var partProject = objectMapper.Map<CreatePartProjectDto, PartProject>(input);
        dbContext.PartProjects.Add(partProject);
        await dbContext.SaveChangesAsync();
        // Add does not load the new entity's navigations, so mapping it directly would leave the
        // parent names empty; the reload goes through the Include query.
        return await GetAsync(partProject.Id);
    }

    public async Task<PartProjectDto> UpdateAsync(Guid id, UpdatePartProjectDto input)
    {
        var partProject = objectMapper.Map(input, await FindAsync(id));
        await dbContext.SaveChangesAsync();
        return objectMapper.Map<PartProject, PartProjectDto>(partProject);
    }

    private Task<PartProject> FindAsync(Guid id)
    {
        // SingleAsync throws when no row has the id, so GetAsync and UpdateAsync end with an
        // exception rather than null.
        return dbContext.PartProjects.Include(x => x.Project).Include(x => x.UnitProject).SingleAsync(x => x.Id == id);
    }
}
