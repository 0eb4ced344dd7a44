using System.IO;
using System.Reflection;
using DorvoTix;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Destinations;
using EltaZa.Domain.Jobs;
using EltaZa.Domain.Sources;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using MideVio.Presenters.Common;
using SelbeRio.Backup.Enums;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// ExecuteJobsWorker's job run behind its subscription gate (RunJobAsync). The app's keys come
/// from the Service row (ServiceChecker); none exists, so a file job stops before its upload.
/// </summary>
[Collection("PBDB")]
public class ExecuteJobsWorkerTests
{
    [Fact]
    public async Task File_job_without_the_services_keys_stops_before_the_upload()
    {
        var folder = Path.Combine(Path.GetTempPath(), "runjob-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "a.txt"), "alpha");
        await TestDatabase.CreateFreshAsync();
        // No service has been loaded in this process either (other tests may have loaded keys).
        CryptoData.BackupPublicKeyString = null;
        CryptoData.BackupPrivateKeyString = null;
        int jobId;
        using (var unitOfWork = new UnitOfWork())
        {
            var source = new Source { Name = "Documents", Type = "File", Address = folder };
            await unitOfWork.SourceRepository.InsertAsync(source);
            await unitOfWork.DestinationRepository.InsertAsync(new Destination { DestinationId = "d1", Name = "Store", Type = "WeldetorCloud", Address = "127.0.0.1:" + TestPorts.Free(), Username = "user", FileStorageRootPath = "Store", Selectable = true });
            var jobPolicy = new JobPolicy { Interval = "Daily", FoldersOfSource = folder, StateFileFromFolder = 1, FileTypes = "txt", KeepForNumber = 3, KeepForRule = "Day" };
            await unitOfWork.JobPolicyRepository.InsertAsync(jobPolicy);
            await unitOfWork.SaveAsync();
            var job = new Job { JobName = "Documents", SourceId = source.SourceId, JobPolicyId = jobPolicy.JobPolicyId };
            await unitOfWork.JobRepository.InsertAsync(job);
            await unitOfWork.SaveAsync();
            await unitOfWork.JobDestinationRepository.InsertAsync(new JobDestination { JobId = job.JobId, DestinationId = "d1" });
            await unitOfWork.SaveAsync();
            jobId = job.JobId;
        }

        try
        {
            using var host = Program.CreateHostBuilder(new string[0]).Build();
            var worker = host.Services.GetServices<IHostedService>().Single(s => s.GetType().Name == "ExecuteJobsWorker");
            var runJob = worker.GetType().GetMethod("RunJobAsync", BindingFlags.Instance | BindingFlags.NonPublic)!;
            var job = await new MideVio.Repository.JobRepository().GetJobExecuteAsync(jobId);

            await (Task)runJob.Invoke(worker, new object[] { job, "055b607c-bed4-4ef4-8528-9a3bf8645846", CancellationToken.None, ExecutionType.Manually })!;

            using var check = new UnitOfWork();
            Assert.Contains(await check.LogRepository.GetAsync(), log => log.Description == "Not loaded keys of app!");
            Assert.Empty(await check.JobLogRepository.GetAsync());
            Assert.Null(Assert.Single(await check.JobRepository.GetAsync()).LastExecutionStatus);
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
