/*
 * Numbered 0 NotStarted, 1 InProgress, 2 Completed; forms post these numbers.
 */
namespace Zalvotia.Ics.ProjectManagement.Enums;

public enum ProjectInfoState
{
    NotStarted,
    InProgress,
    Completed
}
