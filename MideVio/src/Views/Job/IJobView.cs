/*
 * Exposes the job list, an int SelectedJobId and seven events. JobRequest and JobResponse,
 * ActivationStatusJob and EditJobDto carry the data for each action, and Message with IsSuccess
 * report the results back to the view.
 */
using MideVio.Enums;
using MideVio.Models.DTO.Job;

namespace MideVio.Views.Job
{
    public interface IJobView
    {
        string Message { get; set; }
        bool IsSuccess { get; set; }
        IEnumerable<GetJobDto> JobList { get; set; }
        int SelectedJobId { get; set; }
        ActiveStatus ActivationStatusJob { get; set; }
        ExecuteJobRequest JobRequest { get; set; }
        ExecuteJobResponse JobResponse { get; set; }
        JobDto EditJobDto { get; set; }

        event EventHandler LoadJobs;
        event EventHandler DeleteJob;
        event EventHandler InactiveJob;
        event EventHandler ShowJobActionItems;
        event EventHandler StartJob;
        event EventHandler CheckerRunningJobs;
        event EventHandler LoadUpdateJob;


        void Show();
    }
}
