using System.Globalization;
using System.IO;
using System.Reflection;
using DorvoTix;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Destinations;
using EltaZa.Domain.Jobs;
using EltaZa.Domain.Sources;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using MimeKit;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// DeleteBackupWorker's retention step (behind its subscription gate) on a Dropbox destination,
/// whose stand-in keeps the account in a local folder.
/// </summary>
[Collection("PBDB")]
public class DeleteBackupWorkerTests : IClassFixture<DovecotServer>
{
    private readonly DovecotServer _dovecot;

    public DeleteBackupWorkerTests(DovecotServer dovecot) => _dovecot = dovecot;

    private static Task<bool> DeleteOldBackupsAsync(IHost host)
    {
        var worker = host.Services.GetServices<IHostedService>().Single(s => s.GetType().Name == "DeleteBackupWorker");
        return (Task<bool>)worker.GetType().GetMethod("DeleteOldBackupsAsync", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(worker, null)!;
    }

    private static async Task<int> AddJobAsync(UnitOfWork unitOfWork, string name, string sourceType, int keepForNumber, string keepForRule, string destinationId)
    {
        var source = new Source { Name = name, Type = sourceType, Address = "127.0.0.1" };
        await unitOfWork.SourceRepository.InsertAsync(source);
        var jobPolicy = new JobPolicy { BackupType = 0, Interval = "Daily", KeepForNumber = keepForNumber, KeepForRule = keepForRule };
        await unitOfWork.JobPolicyRepository.InsertAsync(jobPolicy);
        await unitOfWork.SaveAsync();
        var job = new Job { JobName = name, SourceId = source.SourceId, JobPolicyId = jobPolicy.JobPolicyId };
        await unitOfWork.JobRepository.InsertAsync(job);
        await unitOfWork.SaveAsync();
        await unitOfWork.JobDestinationRepository.InsertAsync(new JobDestination { JobId = job.JobId, DestinationId = destinationId });
        return job.JobId;
    }

    [Fact]
    public async Task Folders_and_log_rows_past_keep_for_go_and_the_newest_full_ms_sql_backup_stays()
    {
        var account = Path.Combine(Path.GetTempPath(), "retention-" + Guid.NewGuid().ToString("N"));
        Environment.SetEnvironmentVariable("DROPBOX_STUB_ROOT", account);
        var tenDaysAgo = DateTime.Now.AddDays(-10);
        var twoDaysAgo = DateTime.Now.AddDays(-2);
        string Folder(DateTime date) => date.ToString("MM-dd-yyyy HH-mm-ss");
        foreach (var folder in new[] { $"Store/Files/{Folder(tenDaysAgo)}", $"Store/Files/{Folder(twoDaysAgo)}", "Store/Files/12-13-2020 10-00-00", "Store/Sales/01-01-2020 10-00-00", "Store/Sales/01-02-2020 10-00-00" })
            Directory.CreateDirectory(Path.Combine(account, folder));

        await TestDatabase.CreateFreshAsync();
        int filesJobId;
        using (var unitOfWork = new UnitOfWork())
        {
            await unitOfWork.DestinationRepository.InsertAsync(new Destination { DestinationId = "d1", Name = "Dropbox", Type = "Dropbox", FileStorageRootPath = "Store", AccessToken = "token", Selectable = true });
            filesJobId = await AddJobAsync(unitOfWork, "Files", "File", 1, "Week", "d1");
            await AddJobAsync(unitOfWork, "Sales", "MsSqlDatabase", 3, "Day", "d1");
            foreach (var date in new[] { tenDaysAgo, twoDaysAgo })
                await unitOfWork.JobLogRepository.InsertAsync(new JobLog { JobId = filesJobId, DateOfEndSendFile = date.ToString("MM/dd/yyyy HH:mm:ss"), RemoteRootFilePath = $"Store/Files/{Folder(date)}", ExecutionStatus = "Success" });
            await unitOfWork.SaveAsync();
        }

        // The folder names are month-first whatever the service's culture is.
        var culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("en-GB");
        try
        {
            using var host = Program.CreateHostBuilder(new string[0]).Build();
            Assert.True(await DeleteOldBackupsAsync(host));

            // One week for Files: the older folders and log row go, the two-day-old ones stay.
            Assert.Equal(new[] { Folder(twoDaysAgo) }, Directory.GetDirectories(Path.Combine(account, "Store", "Files")).Select(Path.GetFileName).ToArray());
            using var check = new UnitOfWork();
            Assert.Equal(twoDaysAgo.ToString("MM/dd/yyyy HH:mm:ss"), Assert.Single(await check.JobLogRepository.GetAsync(p => p.JobId == filesJobId)).DateOfEndSendFile);
            // Three days for the full MS SQL backups: both are years old, the newest is kept.
            Assert.Equal(new[] { "01-02-2020 10-00-00" }, Directory.GetDirectories(Path.Combine(account, "Store", "Sales")).Select(Path.GetFileName).ToArray());
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
            Environment.SetEnvironmentVariable("DROPBOX_STUB_ROOT", null);
            Directory.Delete(account, true);
        }
    }

    /// <summary>
    /// An Email job run as the service runs it uploads under the destination's root path like the
    /// other jobs, so its run folder past KeepFor is found there and goes with its log rows.
    /// </summary>
    [Fact]
    public async Task Email_job_run_past_keep_for_goes_from_the_destinations_root_path()
    {
        using (var client = new ImapClient())
        {
            client.Connect("127.0.0.1", _dovecot.Port, SecureSocketOptions.None);
            client.Authenticate(DovecotServer.User, DovecotServer.Password);
            client.Inbox.Append(new MimeMessage { From = { new MailboxAddress("Sender", "sender@example.test") }, Subject = "hello", Body = new TextPart("plain") { Text = "hi" } });
            client.Disconnect(true);
        }
        var account = Path.Combine(Path.GetTempPath(), "retention-" + Guid.NewGuid().ToString("N"));
        await TestDatabase.CreateFreshAsync();
        TestDatabase.LoadBackupKeys();
        var jobId = await ServiceJobRun.InsertJobAsync(
            new Source { Name = "Mail", Type = "Email", Address = "127.0.0.1", Port = _dovecot.Port, Username = DovecotServer.User, Password = await TestDatabase.EncryptAsync(DovecotServer.Password) },
            await ServiceJobRun.DropboxDestinationAsync(account),
            new JobPolicy { Interval = "Daily", FoldersOfSource = "INBOX", BackupType = 0, KeepForNumber = 1, KeepForRule = "Week" },
            "Mail");

        try
        {
            await ServiceJobRun.RunAsync(jobId);
            // The run is aged past one week: its folder is renamed and its log rows dated ten days back.
            var run = Assert.Single(Directory.GetDirectories(Path.Combine(account, "Backups", "Mail")));
            var tenDaysAgo = DateTime.Now.AddDays(-10);
            Directory.Move(run, Path.Combine(account, "Backups", "Mail", tenDaysAgo.ToString("MM-dd-yyyy HH-mm-ss")));
            using (var unitOfWork = new UnitOfWork())
            {
                foreach (var log in await unitOfWork.JobLogRepository.GetAsync())
                    log.DateOfEndSendFile = tenDaysAgo.ToString("MM/dd/yyyy HH:mm:ss");
                await unitOfWork.SaveAsync();
            }

            using var host = Program.CreateHostBuilder(new string[0]).Build();
            Assert.True(await DeleteOldBackupsAsync(host));

            Assert.Empty(Directory.GetDirectories(Path.Combine(account, "Backups", "Mail")));
            using var check = new UnitOfWork();
            Assert.Empty(await check.JobLogRepository.GetAsync(p => p.JobId == jobId));
        }
        finally
        {
            Environment.SetEnvironmentVariable("DROPBOX_STUB_ROOT", null);
            Directory.Delete(account, true);
        }
    }
}
