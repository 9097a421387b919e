/*
 * EF Core context over the three tables. By convention, the Project and UnitProject navigations
 * make ProjectId and UnitProjectId foreign keys.
 */
using Microsoft.EntityFrameworkCore;
using Zalvotia.Ics.ProjectManagement.Projects;

namespace Zalvotia.Ics.ProjectManagement.EntityFrameworkCore;

public class ProjectManagementDbContext(DbContextOptions<ProjectManagementDbContext> options) : DbContext(options)
{
    public DbSet<ProjectInfo> Projects => Set<ProjectInfo>();
    public DbSet<UnitProject> UnitProjects => Set<UnitProject>();
    public DbSet<PartProject> PartProjects => Set<PartProject>();
}
