/*
 * Passes sysNo from the unit-project tree component to its view.
 */
namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.UnitProjectTreeWidget
{
    public class UnitProjectTreeWidgetViewModel
    {
        public string SysNo { get; set; }
    }
}
