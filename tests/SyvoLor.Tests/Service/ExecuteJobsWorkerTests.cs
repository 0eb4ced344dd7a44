using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Destinations;
using EltaZa.Domain.Jobs;
using EltaZa.Domain.Sources;
using EltaZa.Transfer.Models;
using Google.Apis.Drive.v3;
using MideVio.Models.DTO.Destination;
using MideVio.Models.DTO.Job;
using MideVio.Models.Restore;
using MideVio.Presenters.Common;
using SelbeRio.Backup.Enums;
using Xunit;
using DestinationRepository = MideVio.Repository.DestinationRepository;
using JobRepository = MideVio.Repository.JobRepository;

namespace SyvoLor.Tests;

/// <summary>
/// ExecuteJobsWorker's job run behind its subscription gate (RunJobAsync). The app's keys come
/// from the Service row (ServiceChecker); without them a file job stops before its upload.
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

    /// <summary>
    /// A File job whose file types were left empty in the wizard, with the listed types excluded:
    /// every file of the folder goes to the storage.
    /// </summary>
    [Fact]
    public async Task File_job_with_no_file_types_excluded_sends_every_file()
    {
        var folder = Path.Combine(Path.GetTempPath(), "alltypes-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "a.txt"), "alpha");
        File.WriteAllText(Path.Combine(folder, "b.log"), "beta");
        await TestDatabase.CreateFreshAsync();
        TestDatabase.LoadBackupKeys();
        var jobId = await ServiceJobRun.InsertJobAsync(
            new Source { Name = "Documents", Type = "File", Address = folder },
            await ServiceJobRun.DropboxDestinationAsync(folder + "-dropbox"),
            new JobPolicy { Interval = "Daily", FoldersOfSource = folder, StateFileFromFolder = 1, FileTypes = "", IsDoNotFileTypes = true, SkipFolders = "", KeepForNumber = 3, KeepForRule = "Day" },
            "Documents");

        try
        {
            await ServiceJobRun.RunAsync(jobId);

            using var check = new UnitOfWork();
            Assert.Equal(new[] { "a.txt", "b.log" },
                (await check.JobLogRepository.GetAsync(l => l.ExecutionStatus == "Success")).Select(l => l.RemoteFileName).OrderBy(n => n));
        }
        finally
        {
            Environment.SetEnvironmentVariable("DROPBOX_STUB_ROOT", null);
            foreach (var path in new[] { folder, folder + "-dropbox" })
                if (Directory.Exists(path)) Directory.Delete(path, true);
        }
    }

    /// <summary>
    /// A File job saved with its incremental child as the job wizard saves them, both run to the
    /// Google Drive stand-in: the child sends only the files changed since the full run (the kept
    /// files are numbered without gaps, so each upload group has files), and they restore with
    /// their new content.
    /// </summary>
    [Fact]
    public async Task Incremental_file_job_to_google_drive_sends_and_restores_the_changed_files()
    {
        var folder = Path.Combine(Path.GetTempPath(), "incremental-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        foreach (var name in "abcdef")
            File.WriteAllText(Path.Combine(folder, name + ".txt"), "old");
        Environment.SetEnvironmentVariable(DriveService.RootVariable, folder + "-drive");
        await TestDatabase.CreateFreshAsync();
        TestDatabase.LoadBackupKeys();
        var destination = new AddDestinationDto { Id = Guid.NewGuid(), Name = "Drive", Type = "GoogleDrive", AccessToken = "access-token", RefreshToken = "refresh-token", FileStorageRootPath = "/Backups", Selectable = true };
        await destination.SetMaximumUploadSpace("100");
        await new DestinationRepository().AddDestinationsAsync([destination]);
        var source = new Source { Name = "Documents", Type = "File", Address = folder };
        using (var unitOfWork = new UnitOfWork())
        {
            await unitOfWork.SourceRepository.InsertAsync(source);
            await unitOfWork.SaveAsync();
        }
        var jobId = await new JobRepository().AddAsync(new JobDto
        {
            JobName = "Documents", SourceId = source.SourceId, DestinationId = destination.Id.ToString(), FoldersOfSource = folder, StateFileFromFolder = 1, FileTypes = "txt", SkipFolders = "",
            BackupType = 0, IntervalFull = "Daily", TimeOfNextExecutionJob = "02:00", KeepForNumber = 7, KeepForRule = "Day", RepeatWeeks = 0,
            BackupTypeInc = 1, IntervalInc = "Daily", DaysOfWeekInc = "", TimeOfNextExecutionJobInc = "03:00", KeepForNumberInc = 7, KeepForRuleInc = "Day", RepeatWeeksInc = 0
        }, addIncrementalJob: true);

        try
        {
            await ServiceJobRun.RunAsync(jobId);
            foreach (var name in "bce")
                File.WriteAllText(Path.Combine(folder, name + ".txt"), "changed");
            using var check = new UnitOfWork();
            var childId = Assert.Single(await check.JobRepository.GetAsync(j => j.ParentJobId == jobId)).JobId;
            await ServiceJobRun.RunAsync(childId);

            var sent = (await check.JobLogRepository.GetAsync(l => l.JobId == childId && l.ExecutionStatus == "Success")).ToList();
            Assert.Equal(new[] { "b.txt", "c.txt", "e.txt" }, sent.Select(l => l.RemoteFileName).OrderBy(n => n));
            var options = new FileTransferOptions { DestinationType = DestinationType.GoogleDrive };
            var items = sent.Select(l => new TransferItem { Name = l.RemoteFileName, FullName = l.RemoteFilePath }).ToList();
            Assert.Equal(0, await new RestoreModel().RestoreFiles(FileTransfer.FileTransferMethod(options), options, items, folder + "-restore", "", false, "Documents-Inc"));
            Assert.Equal(new[] { "changed", "changed", "changed" }, Directory.GetFiles(folder + "-restore", "*", SearchOption.AllDirectories).Select(File.ReadAllText));
        }
        finally
        {
            foreach (var path in new[] { folder, folder + "-drive", folder + "-restore" })
                if (Directory.Exists(path)) Directory.Delete(path, true);
        }
    }
}
