using Dropbox.Api;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Destinations;
using EltaZa.Domain.Jobs;
using EltaZa.Domain.Sources;
using EltaZa.FtpServer.FubarFtpServer;
using MikroTikRouter;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// A MikroTik device job run as the service runs it once its subscription gate has let it through
/// (ExecuteJobsWorker.RunJobAsync): the router stand-in exports its configuration and pushes it to
/// the service's FTP server, the job uploads it to the Dropbox stand-in's folder and removes the
/// export from the router.
/// </summary>
[Collection("PBDB")]
public class MikrotikBackupTests
{
    [Fact]
    public async Task MikroTik_job_uploads_the_routers_export_and_removes_it_from_the_router()
    {
        const string configuration = "# by RouterOS 7.15\n/system identity\nset name=edge-01\n";
        var remote = Path.Combine(Path.GetTempPath(), "dropbox-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(remote);
        var ftpPort = TestPorts.Free();
        Environment.SetEnvironmentVariable("FtpServerPort", ftpPort.ToString());
        var ftpServer = new FtpServerRunner(null);
        await TestDatabase.CreateFreshAsync();
        TestDatabase.LoadBackupKeys();
        var jobId = await ServiceJobRun.InsertJobAsync(
            new Source { Name = "Edge router", Type = "Device", Brand = "MikroTik", Protocol = "ApiMikroTik", Address = "127.0.0.1", Username = "admin", Password = await TestDatabase.EncryptAsync("router-pass") },
            await ServiceJobRun.DropboxDestinationAsync(remote),
            new JobPolicy { Interval = "Daily", BackupType = 0, KeepForNumber = 3, KeepForRule = "Day" },
            "Edge");

        try
        {
            // The service's FTP server, as ExecuteJobsWorker starts it: Ftp-Server beside the program.
            await ftpServer.StartFtpServerAsync(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ftp-Server"), CancellationToken.None);
            using var router = new RouterStandIn("admin", "router-pass", configuration, ftpPort);
            await ServiceJobRun.RunAsync(jobId);

            using var check = new UnitOfWork();
            var log = Assert.Single(await check.JobLogRepository.GetAsync());
            Assert.Equal("Success", log.ExecutionStatus);
            var export = Assert.Single(Directory.GetFiles(remote, "MikroTik_ApiMikroTik_*.rsc", SearchOption.AllDirectories));
            Assert.Equal(configuration, File.ReadAllText(export));
            Assert.Empty(router.Files);
            Assert.Empty((await check.LogRepository.GetAsync(l => l.LogTypeString == "Error")).Select(l => l.Description));
        }
        finally
        {
            await ftpServer.StopFtpServerAsync(CancellationToken.None);
            Environment.SetEnvironmentVariable("FtpServerPort", null);
            Directory.Delete(remote, true);
        }
    }
}
