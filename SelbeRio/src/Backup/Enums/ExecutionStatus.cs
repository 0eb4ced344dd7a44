/*
 * Outcome states of an execution; Success is zero, so an unset value reads as Success.
 */
namespace SelbeRio.Backup.Enums;

public enum ExecutionStatus
{
    Success = 0,
    Warning = 1,
    Failed = 2,
    NoStatus = 3,
    Canceled = 4,
    Skipped = 5,
    NoSpaceLeft = 6
}
