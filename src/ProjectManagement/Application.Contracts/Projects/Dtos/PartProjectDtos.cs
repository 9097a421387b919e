/*
 * Three nested shapes of a part project. The update shape carries only Name, Description and
 * State. The create shape adds the parent ids and SysNo, which an update cannot change. The read
 * shape adds Id and the parents' names. State is a plain int here.
 */
namespace Zalvotia.Ics.ProjectManagement.Projects.Dtos;

public class UpdatePartProjectDto
{
    public string Name { get; set; }
    public string Description { get; set; }
    public int State { get; set; }
}

public class CreatePartProjectDto : UpdatePartProjectDto
{
    public Guid ProjectId { get; set; }
    public Guid UnitProjectId { get; set; }
    public string SysNo { get; set; }
}

public class PartProjectDto : CreatePartProjectDto
{
    public Guid Id { get; set; }

    /// <summary>
    /// Names of the parent project and unit project.
    /// </summary>
    public string ProjectName { get; set; }
    public string UnitProjectName { get; set; }
}
