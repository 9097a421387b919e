/*
 * Adds nothing to the tree widget model, so the card view carries only SysNo.
 */
using Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.PartProjectTreeWidget;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.PartProjectTreeCardWidget
{
    public class PartProjectTreeCardWidgetViewModel : PartProjectTreeWidgetViewModel
    {
    }
}
