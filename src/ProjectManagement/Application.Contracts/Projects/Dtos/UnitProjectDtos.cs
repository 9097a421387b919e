/*
 * The update shape leaves out ProjectId and SysNo, so a unit project keeps its parent and
 * subsystem after creation. The read shape adds Id and ProjectName, which is flattened from the
 * parent project.
 */
namespace Zalvotia.Ics.ProjectManagement.Projects.Dtos;

public class UpdateUnitProjectDto
{
    public string Name { get; set; }
    public string Code { get; set; }
    public string Description { get; set; }
    public int State { get; set; }
}

public class CreateUnitProjectDto : UpdateUnitProjectDto
{
    public Guid ProjectId { get; set; }
    public string SysNo { get; set; }
}

public class UnitProjectDto : CreateUnitProjectDto
{
    public Guid Id { get; set; }

    /// <summary>
    /// Name of the parent project.
    /// </summary>
    public string ProjectName { get; set; }
}
