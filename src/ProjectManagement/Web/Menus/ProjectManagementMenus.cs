/*
 * Holds menu item names, each built from the shared Prefix. For example, ProjectInfo is
 * "ProjectManagement.ProjectInfo".
 */
namespace Zalvotia.Ics.ProjectManagement.Web.Menus
{
    public class ProjectManagementMenus
    {
        public const string Prefix = "ProjectManagement";
        public const string ProjectInfo = Prefix + ".ProjectInfo";
        public const string UnitProject = Prefix + ".UnitProject";
        public const string PartProject = Prefix + ".PartProject";
    }
}
