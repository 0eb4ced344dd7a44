/*
 * Records how a run started; an unset value reads as Manually, which is zero.
 */
namespace SelbeRio.Backup.Enums;

public enum ExecutionType
{
    Manually = 0,
    Automatically = 1,
    NoExecution = 2
}
