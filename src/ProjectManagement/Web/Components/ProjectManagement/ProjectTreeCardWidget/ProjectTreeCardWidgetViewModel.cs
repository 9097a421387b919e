/*
 * Inherits SysNo from the project tree widget model and adds no members.
 */
using Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.ProjectTreeWidget;

namespace Zalvotia.Ics.ProjectManagement.Web.Components.ProjectManagement.ProjectTreeCardWidget
{
    public class ProjectTreeCardWidgetViewModel : ProjectTreeWidgetViewModel
    {
    }
}
