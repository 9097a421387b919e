/*
 * Entity-to-DTO maps serve reads, and DTO-to-entity maps serve create and update. The update maps
 * are applied onto an entity already loaded, so members missing from the update shape keep their
 * stored values.
 */
using AutoMapper;
using Zalvotia.Ics.ProjectManagement.Projects;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;

namespace Zalvotia.Ics.ProjectManagement;

/// <summary>
/// ProjectName and UnitProjectName of the DTOs are flattened from the entities' parents.
/// </summary>
public class ProjectManagementApplicationAutoMapperProfile : Profile
{
    public ProjectManagementApplicationAutoMapperProfile()
    {
        CreateMap<ProjectInfo, ProjectInfoDto>();
        CreateMap<CreateUpdateProjectInfoDto, ProjectInfo>();

        CreateMap<UnitProject, UnitProjectDto>();
        CreateMap<CreateUnitProjectDto, UnitProject>();
        CreateMap<UpdateUnitProjectDto, UnitProject>();

        // ProjectName and UnitProjectName stay null unless Project and UnitProject were loaded
        // with Include before mapping.
        CreateMap<PartProject, PartProjectDto>();
        CreateMap<CreatePartProjectDto, PartProject>();
        CreateMap<UpdatePartProjectDto, PartProject>();
    }
}
