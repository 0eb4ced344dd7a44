using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Net.Sockets;
using DorvoTix;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Destinations;
using EltaZa.Domain.Jobs;
using EltaZa.Domain.Sources;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using MideVio.Enums;
using MideVio.Models.Ippbx.Common;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// The service as Program builds it, on a fresh PBDB.db made from the shipped AppDbCreate.txt. No
/// Service row exists (the licence server refuses), so every worker stops at its subscription gate
/// and a started job waits at ExecuteEachJob's gate until it is stopped.
/// </summary>
[Collection("PBDB")]
public class ServiceHostTests
{
    private static async Task<int> AddFileJobAsync()
    {
        using var unitOfWork = new UnitOfWork();
        var source = new Source { Name = "Documents", Type = "File", Address = Path.GetTempPath() };
        await unitOfWork.SourceRepository.InsertAsync(source);
        var destinationId = Guid.NewGuid().ToString();
        await unitOfWork.DestinationRepository.InsertAsync(new Destination { DestinationId = destinationId, Name = "Store", Type = "WeldetorCloud", Address = "127.0.0.1", Selectable = true });
        var jobPolicy = new JobPolicy { Interval = "Daily", DaysOfWeek = string.Empty, TimeOfNextExecutionJob = "02:00", KeepForNumber = 3, KeepForRule = "Day" };
        await unitOfWork.JobPolicyRepository.InsertAsync(jobPolicy);
        await unitOfWork.SaveAsync();
        var job = new Job { JobName = "Nightly", DateOfCreateJob = "01/02/2024 10:00", SourceId = source.SourceId, JobPolicyId = jobPolicy.JobPolicyId };
        await unitOfWork.JobRepository.InsertAsync(job);
        await unitOfWork.SaveAsync();
        await unitOfWork.JobDestinationRepository.InsertAsync(new JobDestination { JobId = job.JobId, DestinationId = destinationId });
        await unitOfWork.SaveAsync();
        return job.JobId;
    }

    [Fact]
    public async Task Host_runs_the_seven_workers_and_the_desktop_drives_a_job_through_the_pipe()
    {
        await TestDatabase.CreateFreshAsync();
        var jobId = await AddFileJobAsync();
        var ftpPort = TestPorts.Free();
        Environment.SetEnvironmentVariable("FtpServerPort", ftpPort.ToString());

        using var host = Program.CreateHostBuilder(new string[0]).Build();
        Assert.Equal(
            new[] { "ExecuteJobsWorker", "SendJobToServerWorker", "SendLogToServerWorker", "CheckTokenValidationWorker", "DeleteBackupWorker", "SendEmailWorker", "CheckServiceLimitationWorker" },
            host.Services.GetServices<IHostedService>().Select(s => s.GetType().Name).ToArray());

        await host.StartAsync();
        try
        {
            // The desktop's client (JobModel.SendRequestPipeAsync) and its parse of the reply.
            var desktop = new CommonJob();
            // Under Mono a named pipe is a Unix socket whose listener closes with the served pipe
            // instance; a client that connects before the worker has made the next instance is
            // reset, so each request waits a moment first.
            async Task<ExecuteJobResponse> Send(string request)
            {
                await Task.Delay(300);
                return (ExecuteJobResponse)Enum.Parse(typeof(ExecuteJobResponse), await desktop.SendRequestPipeAsync(".", "ExecuteJobsWorkerPipe", request));
            }

            Assert.Equal(ExecuteJobResponse.JobNotRunning, await Send($"{ExecuteJobRequest.Status}:{jobId}"));
            Assert.Equal(ExecuteJobResponse.JobStarted, await Send($"{ExecuteJobRequest.Start}:{jobId}"));
            // No Service row: the run waits at the subscription gate and stays running.
            Assert.Equal(ExecuteJobResponse.JobRunning, await Send($"{ExecuteJobRequest.Status}:{jobId}"));
            Assert.Equal(ExecuteJobResponse.JobAlreadyRunning, await Send($"{ExecuteJobRequest.Start}:{jobId}"));
            Assert.Equal(ExecuteJobResponse.JobStopped, await Send($"{ExecuteJobRequest.Stop}:{jobId}"));
            await Task.Delay(500);
            Assert.Equal(ExecuteJobResponse.JobNotRunning, await Send($"{ExecuteJobRequest.Status}:{jobId}"));
            Assert.Equal(ExecuteJobResponse.InvalidRequest, await Send("Status"));
            // A desktop that leaves before reading its answer doesn't end the listener.
            await Task.Delay(300);
            using (var leaving = new NamedPipeClientStream(".", "ExecuteJobsWorkerPipe", PipeDirection.InOut))
            {
                leaving.Connect(1000);
                var request = Encoding.ASCII.GetBytes($"{ExecuteJobRequest.Status}:{jobId}\n");
                leaving.Write(request, 0, request.Length);
            }
            Assert.Equal(ExecuteJobResponse.JobNotRunning, await Send($"{ExecuteJobRequest.Status}:{jobId}"));

            // The embedded FTP server the devices push to listens on the configured port.
            using var client = new TcpClient();
            await client.ConnectAsync("127.0.0.1", ftpPort);
            Assert.True(client.Connected);
        }
        finally
        {
            await host.StopAsync();
            Environment.SetEnvironmentVariable("FtpServerPort", null);
        }
    }
}
