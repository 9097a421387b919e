/*
 * Carries the sysNo value from the view component into the view.
 */
namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.PartProjectTreeWidget
{
    public class PartProjectTreeWidgetViewModel
    {
        public string SysNo { get; set; }
    }
}
