/*
 * A project, its unit projects and their part projects share a subsystem key, SysNo, which every
 * list query matches exactly. A part project stores both its project's id and its unit project's
 * id, each taken from the create input as given. Project and UnitProject are filled only when a
 * query includes them. State is the ProjectInfoState enum for projects but a plain int below them.
 */
using Zalvotia.Ics.ProjectManagement.Enums;

namespace Zalvotia.Ics.ProjectManagement.Projects;

public class ProjectInfo
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string ShortName { get; set; }
    public string Code { get; set; }
    public DateTime StartTime { get; set; }
    public string Owner { get; set; }
    public string Description { get; set; }
    public ProjectInfoState State { get; set; }
    public string SysNo { get; set; }
}

public class UnitProject
{
    public Guid Id { get; set; }
    public Guid ProjectId { get; set; }
    public ProjectInfo Project { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
    public string Description { get; set; }
    public int State { get; set; }
    public string SysNo { get; set; }
}

public class PartProject
{
    public Guid Id { get; set; }
    public Guid ProjectId { get; set; }
    public ProjectInfo Project { get; set; }
    public Guid UnitProjectId { get; set; }
    public UnitProject UnitProject { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public int State { get; set; }
    public string SysNo { get; set; }
}
