/*
 * Declares the one-way AutoMapper maps the web pages use. For each project level there is a
 * DTO-to-form map for loading a modal and form-to-DTO maps for submitting it.
 */
using AutoMapper;
using Zalvotia.Ics.ProjectManagement.Projects.Dtos;
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.ProjectInfo.ViewModels;
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.UnitProject.ViewModels;
using Zalvotia.Ics.ProjectManagement.Web.Pages.ProjectManagement.Projects.PartProject.ViewModels;

namespace Zalvotia.Ics.ProjectManagement.Web;

public class ProjectManagementWebAutoMapperProfile : Profile
{
    public ProjectManagementWebAutoMapperProfile()
    {
        //Define your AutoMapper configuration here for the Web project.
        //项目信息
        CreateMap<ProjectInfoDto, CreateEditProjectInfoViewModel>();
        // Serves both the create and the edit project modals, since they post the same form model.
        CreateMap<CreateEditProjectInfoViewModel, CreateUpdateProjectInfoDto>();

        //单位工程
        CreateMap<UnitProjectDto, CreateUnitProjectViewModel>();
        CreateMap<CreateUnitProjectViewModel, CreateUnitProjectDto>();
        // Used by the unit project edit modal, whose posted model is the base edit type.
        CreateMap<EditUnitProjectViewModel, UpdateUnitProjectDto>();

        //分部工程
        CreateMap<PartProjectDto, CreatePartProjectViewModel>();
        CreateMap<CreatePartProjectViewModel, CreatePartProjectDto>();
        CreateMap<EditPartProjectViewModel, UpdatePartProjectDto>();
    }
}
