/*
 * Request kinds for a job: query its status, start it, or stop it.
 */
namespace MideVio.Enums;

public enum ExecuteJobRequest
{
    Status,
    Start,
    Stop
}
