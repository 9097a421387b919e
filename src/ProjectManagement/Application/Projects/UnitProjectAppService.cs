/*
 * Handles unit projects the way the part project service does one level down. Each read includes
 * the parent project so that ProjectName can be flattened, and creation reloads the saved row. An
 * update maps Name, Code, Description and State onto the tracked entity, while ProjectId and SysNo
 * stay as created.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.ProjectManagement.EntityFrameworkCore;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;

namespace Zalvotia.Ics.ProjectManagement.Projects;

public class UnitProjectAppService(ProjectManagementDbContext dbContext, IObjectMapper<ProjectManagementApplicationModule> objectMapper)
    : IUnitProjectAppService, ITransientDependency
{
    public async Task<UnitProjectDto> GetAsync(Guid id)
    {
        return objectMapper.Map<UnitProject, UnitProjectDto>(await FindAsync(id));
    }

    public async Task<List<UnitProjectDto>> GetListAsync(string sysNo, Guid? projectId, string name, string code)
    {
        // projectId narrows the list to one project's children only when given. Without it, every
        // unit project of the sysNo comes back, ordered by name.
        var unitProjects = await dbContext.UnitProjects.Include(x => x.Project)
            .Where(x => x.SysNo == sysNo)
            .WhereIf(projectId.HasValue, x => x.ProjectId == projectId)
            .WhereIf(!name.IsNullOrEmpty(), x => x.Name.Contains(name))
            .WhereIf(!code.IsNullOrEmpty(), x => x.Code.Contains(code))
            .OrderBy(x => x.Name)
            .ToListAsync();
        return objectMapper.Map<List<UnitProject>, List<UnitProjectDto>>(unitProjects);
    }

    public async Task<UnitProjectDto> CreateAsync(CreateUnitProjectDto input)
    {
        var unitProject = objectMapper.Map<CreateUnitProjectDto, UnitProject>(input);
        dbContext.UnitProjects.Add(unitProject);
        await dbContext.SaveChangesAsync();
        return await GetAsync(unitProject.Id);
    }

    public async Task<UnitProjectDto> UpdateAsync(Guid id, UpdateUnitProjectDto input)
    {
        var unitProject = objectMapper.Map(input, await FindAsync(id));
        await dbContext.SaveChangesAsync();
        return objectMapper.Map<UnitProject, UnitProjectDto>(unitProject);
    }

    private Task<UnitProject> FindAsync(Guid id)
    {
        // When the id matches nothing, SingleAsync throws InvalidOperationException, which
        // GetAsync and UpdateAsync pass on.
        return dbContext.UnitProjects.Include(x => x.Project).SingleAsync(x => x.Id == id);
    }
}
