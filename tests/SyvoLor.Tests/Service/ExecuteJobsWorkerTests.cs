using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Destinations;
using EltaZa.Domain.Jobs;
using EltaZa.Domain.Sources;
using MideVio.Presenters.Common;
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
        var jobId = await ServiceJobRun.InsertJobAsync(
            new Source { Name = "Documents", Type = "File", Address = folder },
            new Destination { DestinationId = "d1", Name = "Store", Type = "WeldetorCloud", Address = "127.0.0.1:" + TestPorts.Free(), Username = "user", FileStorageRootPath = "Store", Selectable = true },
            new JobPolicy { Interval = "Daily", FoldersOfSource = folder, StateFileFromFolder = 1, FileTypes = "txt", KeepForNumber = 3, KeepForRule = "Day" },
            "Documents");

        try
        {
            await ServiceJobRun.RunAsync(jobId);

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
