/*
 * One shape serves both create and update, so an update overwrites every field, SysNo included.
 * ProjectInfoDto adds the Id, which the input never sets.
 */
using Zalvotia.Ics.ProjectManagement.Enums;

namespace Zalvotia.Ics.ProjectManagement.Projects.Dtos;

public class CreateUpdateProjectInfoDto
{
    public string Name { get; set; }
    public string ShortName { get; set; }
    public string Code { get; set; }
    public DateTime StartTime { get; set; }
    public string Owner { get; set; }
    public string Description { get; set; }
    public ProjectInfoState State { get; set; }
    public string SysNo { get; set; }
}

public class ProjectInfoDto : CreateUpdateProjectInfoDto
{
    public Guid Id { get; set; }
}
