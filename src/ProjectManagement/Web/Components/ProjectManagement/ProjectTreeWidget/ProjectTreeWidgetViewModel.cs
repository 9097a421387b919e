/*
 * Holds the sysNo handed from the view component to its view.
 */
namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.ProjectTreeWidget
{
    public class ProjectTreeWidgetViewModel
    {
        public string SysNo { get; set; }
    }
}
