/*
 * Possible outcomes returned for a job request, including an invalid-request case.
 */
namespace MideVio.Enums;

public enum ExecuteJobResponse
{
    JobStopped,
    JobStarted,
    JobRunning,
    JobAlreadyRunning,
    JobNotRunning,
    InvalidRequest
}
