using System.IO;
using System.Reflection;
using DorvoTix;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Destinations;
using EltaZa.Domain.Jobs;
using EltaZa.Domain.Sources;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// SendJobToServerWorker's sending step (behind its subscription gate) against the API stand-in.
/// </summary>
[Collection("PBDB")]
public class SendJobToServerWorkerTests
{
    [Fact]
    public async Task Jobs_and_unsent_job_logs_go_to_the_server_once()
    {
        await TestDatabase.CreateFreshAsync();
        var jobId = await ServiceJobRun.InsertJobAsync(
            new Source { Name = "Documents", Type = "File", Address = Path.GetTempPath() },
            new Destination { DestinationId = "d1", Name = "Store", Type = "WeldetorCloud", Address = "127.0.0.1", Selectable = true },
            new JobPolicy { Interval = "Daily", TimeOfNextExecutionJob = "02:00", KeepForNumber = 3, KeepForRule = "Day" },
            "Documents");
        using (var unitOfWork = new UnitOfWork())
        {
            await unitOfWork.JobLogRepository.InsertAsync(new JobLog { JobId = jobId, RemoteFileName = "a.txt", RemoteRootFilePath = "Store/Documents", ExecutionStatus = "Success", FileSize = 5 });
            await unitOfWork.SaveAsync();
        }
        using var api = new ApiStandIn();
        using var host = Program.CreateHostBuilder(new string[0]).Build();
        var worker = host.Services.GetServices<IHostedService>().Single(s => s.GetType().Name == "SendJobToServerWorker");
        var send = worker.GetType().GetMethod("SendJobsAndJobLogsAsync", BindingFlags.Instance | BindingFlags.NonPublic)!;
        var serviceId = Guid.NewGuid().ToString();

        Assert.True(await (Task<bool>)send.Invoke(worker, [serviceId])!);

        var jobs = JArray.Parse(File.ReadAllText(Path.Combine(api.DataFolder, "Jobs", serviceId + ".json")));
        Assert.Equal(("Documents", jobId), ((string)jobs.Single()["JobName"]!, (int)jobs.Single()["ClientJobId"]!));
        var jobLogs = JArray.Parse(File.ReadAllText(Path.Combine(api.DataFolder, "JobLogs", serviceId + ".json")));
        Assert.Equal("a.txt", (string)jobLogs.Single()["RemoteFileName"]!);
        using (var check = new UnitOfWork())
            Assert.True(Assert.Single(await check.JobLogRepository.GetAsync()).IsSendToServer);
        // The next pass sends the jobs again but finds no job log unsent.
        Assert.False(await (Task<bool>)send.Invoke(worker, [serviceId])!);
    }
}
