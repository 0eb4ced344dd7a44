/*
 * Identifies a job by CurrentJobId, ParentJobId and a nullable SubsetJobId, and raises LoadChart,
 * LoadDetails and LoadDate. Date is a string of the same type as the DatesList entries and as the
 * date argument of IJobLogRepository.GetJobLogsForDetailsByDateAsync.
 */
using MideVio.Models.DTO.JobLog;

namespace MideVio.Views.JobDetails
{
    public interface IJobDetailsView
    {
        int CurrentJobId { get; set; }
        int ParentJobId { get; set; }
        int? SubsetJobId { get; set; }
        List<GetStatusJobLogDto> StatusJobLogs { get; set; }
        List<GetDetailsJobLogDto> DetailsJobLogs { get; set; }
        List<string> DatesList { get; set; }
        string Date { get; set; }
        List<GetDetailsJobLogDto> SelectedDetailsJobLogs { get; set; }
        string SelectedStatus { get; set; }
        event EventHandler LoadChart;
        event EventHandler LoadDetails;
        event EventHandler LoadDate;

        void ShowDialog();
    }
}
