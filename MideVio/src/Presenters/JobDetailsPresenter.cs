/*
 * Backs a modal job-details dialog for one job, starting with both the parent and current job ids
 * set to the given id. LoadDate fills the list of log dates. LoadChart loads the logs for the
 * view's selected Date and groups them by status. LoadDetails filters the already loaded logs by
 * the selected status, so it has data only after LoadChart has run. Each handler blocks on
 * Task.Run and logs only a PbException, so any other exception reaches the code that raised the
 * event.
 */
using MideVio.Models.JobLogs;
using MideVio.Presenters.Common;
using MideVio.Views.JobDetails;
using EltaZa.Logging.Enums;
using SelbeRio.Exceptions;
using MideVio.Models.DTO.JobLog;
using MideVio.Models.Job;
using DevExpress.Utils.Extensions;

namespace MideVio.Presenters
{
    public class JobDetailsPresenter
    {
        private readonly IJobDetailsView _detailsView;
        private readonly IJobLogRepository _jobLogRepository;
        private readonly IJobRepository _jobRepository;
        public JobDetailsPresenter(
            IJobDetailsView detailsView,
            IJobLogRepository jobLogRepository,
            IJobRepository jobRepository,
            int jobId)
        {
            _detailsView = detailsView;
            _jobLogRepository = jobLogRepository;
            _jobRepository = jobRepository;
            _detailsView.ParentJobId = jobId;
            // The current id starts out as the parent, so dates and logs are first loaded for the
            // parent job.
            _detailsView.CurrentJobId = _detailsView.ParentJobId;
            _detailsView.LoadChart += LoadChart;
            _detailsView.LoadDetails += LoadDetails;
            _detailsView.LoadDate += LoadDate;
            _detailsView.ShowDialog();
        }

        private void LoadDetails(object? sender, EventArgs e)
        {
            Task.Run(() =>
            {
                try
                {
                    // The filter is rebuilt from DetailsJobLogs on each call, so it always
                    // reflects the most recent LoadChart.
                    _detailsView.SelectedDetailsJobLogs = _detailsView.DetailsJobLogs
                        .Where(p => p.ExecutionStatus.Equals(_detailsView.SelectedStatus)).ToList();
                }
                catch (PbException exception)
                {
                    Logger.Log(LogType.Error, "Message:" + exception.Message + "\n" + exception.Details);
                }
            }).GetAwaiter().GetResult();
        }

        private void LoadDate(object? sender, EventArgs e)
        {
            Task.Run((async () =>
                {
                    try
                    {
                        _detailsView.DatesList =
                            await _jobLogRepository.GetJobLogsDatesAsync(_detailsView.CurrentJobId);
                    }
                    catch (PbException exception)
                    {
                        Logger.Log(LogType.Error, "Message:" + exception.Message + "\n" + exception.Details);
                    }
                }))
                .GetAwaiter().GetResult();
        }

        private void LoadChart(object? sender, EventArgs e)
        {
            Task.Run((async () =>
            {
                try
                {
                    _detailsView.DetailsJobLogs =
                        await _jobLogRepository.GetJobLogsForDetailsByDateAsync(_detailsView.CurrentJobId,
                            _detailsView.Date);

                    // This builds one row per status, with a count and the total FileSize
                    // formatted as text; for example, three Success logs of 1, 2 and 3 bytes give
                    // one row with Count 3 and the formatted size of 6 bytes.
                    _detailsView.StatusJobLogs = _detailsView.DetailsJobLogs
                        .GroupBy(x => x.ExecutionStatus)
                        .Select(group => new GetStatusJobLogDto()
                        {
                            Status = group.Key,
                            Count = group.Count(),
                            TotalSize =UtilsDesktopApp.ConvertFileSizeToString(group.Sum(x => x.FileSize))
                        })
                        .ToList();


                    // The subset id is fetched from the parent job only while it is still null, so
                    // later calls keep the first value that is not null.
                    if (_detailsView.SubsetJobId != null)
                    {
                        return;
                    }

                    _detailsView.SubsetJobId= await _jobRepository.GetSubsetJobIdAsync(_detailsView.ParentJobId);
                }
                catch (PbException exception)
                {
                    Logger.Log(LogType.Error, "Message:" + exception.Message + "\n" + exception.Details);
                }
            })).GetAwaiter().GetResult();
        }
    }
}
