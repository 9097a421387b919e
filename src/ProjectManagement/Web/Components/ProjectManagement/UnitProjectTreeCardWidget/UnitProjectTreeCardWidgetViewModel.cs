/*
 * Reuses the unit-project tree widget model unchanged, so only SysNo reaches the card.
 */
using Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.UnitProjectTreeWidget;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.UnitProjectTreeCardWidget
{
    public class UnitProjectTreeCardWidgetViewModel : UnitProjectTreeWidgetViewModel
    {
    }
}
