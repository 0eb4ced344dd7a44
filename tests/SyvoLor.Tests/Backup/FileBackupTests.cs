using ApiServer;
using EltaZa.Backup.Files;
using EltaZa.Backup.Models;
using EltaZa.FtpServer.FubarFtpServer;
using EltaZa.Transfer.Creators;
using EltaZa.Transfer.Enums;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using SelbeRio.Exceptions;
using Xunit;

namespace SyvoLor.Tests;

[Collection("FtpServerPort")]
public class FileBackupTests
{
    /// <summary>
    /// A file job to the vendor FTP store asks the vendor API for the quota and expiry first; the
    /// API stand-in grants no subscription, so the job stops there and nothing reaches the store.
    /// </summary>
    [Fact]
    public async Task File_backup_to_the_vendor_ftp_stops_at_the_subscription_check()
    {
        var root = Path.Combine(Path.GetTempPath(), "filejob-" + Guid.NewGuid().ToString("N"));
        var source = Path.Combine(root, "source");
        var ftpRoot = Path.Combine(root, "ftp");
        Directory.CreateDirectory(Path.Combine(source, "sub"));
        File.WriteAllText(Path.Combine(source, "a.txt"), "alpha");
        File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "beta");
        File.WriteAllText(Path.Combine(root, "catalogue.json"), "{}");

        var ftpPort = TestPorts.Free();
        Environment.SetEnvironmentVariable("FtpServerPort", ftpPort.ToString());
        var ftpServer = new FtpServerRunner(null);
        using var api = new StandInApiServer(TestPorts.Free(), ftpRoot, "1.0.0", Path.Combine(root, "api"), Path.Combine(root, "catalogue.json"));
        try
        {
            await ftpServer.StartFtpServerAsync(ftpRoot, CancellationToken.None);
            api.Start();

            var item = new SendBackupFileItem
            {
                BackupType = BackupType.Full,
                Transfer = new TransferFacadeFactory().Create(new TransferContext
                {
                    DestinationType = DestinationType.WeldetorCloud,
                    Ftp = new FtpOptions { Server = "127.0.0.1", Port = ftpPort, Username = "anonymous", Password = "backup@example.org" }
                }),
                DestinationPath = "/user/FilesJob",
                DateTimeNow = "12-13-2026 10-00-00",
                MaximumUploadSpace = 100 * 1024 * 1024,
                DestinationId = "1",
                StaticToken = "token",
                ApiBaseUrl = api.BaseUrl,
                FileAccessPolicy = new FileAccessPolicy
                {
                    FoldersOfSource = new List<string> { source }, DirectorySearchOption = SearchOption.AllDirectories,
                    FileTypesPattern = "txt", SkipFolders = new List<string>()
                },
                CompareFileDetails = new List<FileBackupDetails>()
            };

            var error = await Assert.ThrowsAsync<PbException>(async () =>
            {
                await foreach (var _ in new SendBackupFile().SendBackupToRemoteAsync(item, CancellationToken.None)) { }
            });
            // The stand-in answers 403, which the API client reads as no data.
            Assert.StartsWith("An error occurred while retrieving information.", error.Message);
            Assert.Empty(Directory.GetFiles(ftpRoot, "*", SearchOption.AllDirectories));
        }
        finally
        {
            await ftpServer.StopFtpServerAsync(CancellationToken.None);
            Environment.SetEnvironmentVariable("FtpServerPort", null);
            Directory.Delete(root, true);
        }
    }
}
