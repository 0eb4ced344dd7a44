using System.IO.Pipes;
using DorvoTix;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Destinations;
using EltaZa.Domain.Jobs;
using EltaZa.Domain.Sources;
using MideVio.Enums;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.DTO.Job;
using MideVio.Models.Job;
using MideVio.Presenters;
using MideVio.Views.Job;
using Xunit;
using DestinationRepository = MideVio.Repository.DestinationRepository;
using JobRepository = MideVio.Repository.JobRepository;

namespace SyvoLor.Tests;

/// <summary>
/// The Job screen's list with each job's running state, asked of the service's ExecuteJobsWorker
/// through its pipe. No Service row exists, so a started job waits at the worker's subscription
/// gate and stays running until it is stopped.
/// </summary>
[Collection("PBDB")]
public class DesktopJobListTests
{
    [Fact]
    public async Task JobScreenStartsAJobThroughTheServiceAndListsItAsRunning()
    {
        await TestDatabase.CreateFreshAsync();
        int jobId;
        using (var unitOfWork = new UnitOfWork())
        {
            var source = new Source { Name = "Documents", Type = "File", Address = Path.GetTempPath() };
            await unitOfWork.SourceRepository.InsertAsync(source);
            await unitOfWork.DestinationRepository.InsertAsync(new Destination { DestinationId = "d1", Name = "Store", Type = "WeldetorCloud", Address = "127.0.0.1", Selectable = true });
            var jobPolicy = new JobPolicy { Interval = "Daily", DaysOfWeek = string.Empty, TimeOfNextExecutionJob = "02:00", KeepForNumber = 3, KeepForRule = "Day" };
            await unitOfWork.JobPolicyRepository.InsertAsync(jobPolicy);
            await unitOfWork.SaveAsync();
            var job = new Job { JobName = "Nightly", DateOfCreateJob = "01/02/2024 10:00", SourceId = source.SourceId, JobPolicyId = jobPolicy.JobPolicyId };
            await unitOfWork.JobRepository.InsertAsync(job);
            await unitOfWork.SaveAsync();
            await unitOfWork.JobDestinationRepository.InsertAsync(new JobDestination { JobId = job.JobId, DestinationId = "d1" });
            await unitOfWork.SaveAsync();
            jobId = job.JobId;
        }

        Environment.SetEnvironmentVariable("FtpServerPort", TestPorts.Free().ToString());
        await ReleaseStoppedListenerAsync();
        using var host = Program.CreateHostBuilder(new string[0]).Build();
        await host.StartAsync();
        try
        {
            var view = new JobScreen();
            new JobPresenter(view, new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()), new JobRepository(), new DestinationRepository());
            var listed = Assert.Single(view.JobList);
            Assert.Equal(jobId, listed.JobId);
            Assert.False(listed.IsRunningJob);

            // Start from the row's menu; the reply comes back on its own task.
            await Task.Delay(300);
            view.SelectedJobId = jobId;
            view.JobRequest = ExecuteJobRequest.Start;
            view.Raise(nameof(IJobView.StartJob));
            for (var i = 0; i < 50 && view.JobResponse != ExecuteJobResponse.JobStarted; i++)
                await Task.Delay(100);
            Assert.True(view.JobResponse == ExecuteJobResponse.JobStarted, view.Message);

            // Refresh: the list is read again and the running state comes from the service.
            await Task.Delay(300);
            view.Raise(nameof(IJobView.LoadJobs));
            Assert.True(Assert.Single(view.JobList).IsRunningJob);
        }
        finally
        {
            await host.StopAsync();
            Environment.SetEnvironmentVariable("FtpServerPort", null);
            await ReleaseStoppedListenerAsync();
        }
    }

    /// <summary>
    /// Under Mono the pipe listener of a host stopped in this process still waits for one client
    /// and holds the pipe's one instance, so the next host's listener finds it busy: a client that
    /// connects and leaves lets it end.
    /// </summary>
    private static async Task ReleaseStoppedListenerAsync()
    {
        try
        {
            using var client = new NamedPipeClientStream(".", "ExecuteJobsWorkerPipe", PipeDirection.InOut);
            client.Connect(500);
        }
        catch (TimeoutException)
        {
        }

        await Task.Delay(300);
    }

    /// <summary>
    /// The Job screen as the presenter sees it: Show loads the list, as the real screen's Load does.
    /// </summary>
    private sealed class JobScreen : IJobView
    {
        public string Message { get; set; } = string.Empty;
        public bool IsSuccess { get; set; }
        public IEnumerable<GetJobDto> JobList { get; set; } = [];
        public int SelectedJobId { get; set; }
        public ActiveStatus ActivationStatusJob { get; set; }
        public ExecuteJobRequest JobRequest { get; set; }
        public ExecuteJobResponse JobResponse { get; set; }
        public JobDto EditJobDto { get; set; } = new();
        public event EventHandler? LoadJobs;
        public event EventHandler? DeleteJob;
        public event EventHandler? InactiveJob;
        public event EventHandler? ShowJobActionItems;
        public event EventHandler? StartJob;
        public event EventHandler? CheckerRunningJobs;
        public event EventHandler? LoadUpdateJob;

        public void Show() => Raise(nameof(LoadJobs));

        public void Raise(string name)
        {
            var handler = name switch
            {
                nameof(LoadJobs) => LoadJobs,
                nameof(StartJob) => StartJob,
                _ => throw new ArgumentException(name)
            };
            handler?.Invoke(this, EventArgs.Empty);
        }
    }
}
