using System.Net;
using System.Net.Sockets;
using B2Net;
using Dropbox.Api;
using EltaZa.Crypto.Creator;
using EltaZa.Transfer;
using EltaZa.Transfer.Creators;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using FubarDev.FtpServer;
using FubarDev.FtpServer.FileSystem.DotNet;
using Google.Apis.Drive.v3;
using Microsoft.Extensions.DependencyInjection;
using MideVio.Presenters.Common;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// Uploads a folder through the facade that TransferFacadeFactory builds and reads each file back.
/// </summary>
public class TransferRoundTripTests : IDisposable
{
    private readonly string _root = Path.Combine(Path.GetTempPath(), "tr-" + Guid.NewGuid().ToString("N"));
    private string Source => Path.Combine(_root, "source");
    private string Remote => Path.Combine(_root, "remote");
    private string Restore => Path.Combine(_root, "restore");

    public TransferRoundTripTests()
    {
        var random = new Random(7);
        foreach (var (name, size) in new[] { ("a.txt", 10), ("b.bin", 300_000), ("sub/c.dat", 4096), ("sub/d.log", 0), ("sub/deep/e.txt", 77), ("f.txt", 16) })
        {
            var path = Path.Combine(Source, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            var bytes = new byte[size];
            random.NextBytes(bytes);
            File.WriteAllBytes(path, bytes);
        }

        Directory.CreateDirectory(Remote);
        Directory.CreateDirectory(Restore);
    }

    public void Dispose() => Directory.Delete(_root, true);

    private List<FileBackupDetails> Folder(string remoteRoot) =>
        Directory.GetFiles(Source, "*", SearchOption.AllDirectories)
            .Select((file, i) => new FileBackupDetails
            {
                Number = i,
                LocalFilePath = file,
                RemoteFilePath = remoteRoot + "/" + file.Substring(Source.Length + 1).Replace('\\', '/'),
                ExecutionStatus = ExecutionStatus.Failed
            })
            .ToList();

    /// <summary>
    /// Uploads the source folder, then downloads every file (decrypting with the key when given)
    /// and compares it with its source.
    /// </summary>
    private async Task RoundTripAsync(ITransferFacade facade, string remoteRoot, byte[]? aesKey = null, bool verify = false, string apiBaseUrl = "")
    {
        var files = Folder(remoteRoot);
        var results = await facade.UploadBatchAsync(
            new UploadItem { FileBackupDetailsList = files, AesKey = aesKey, IsVerifying = verify, ApiBaseUrl = apiBaseUrl }, CancellationToken.None);

        Assert.Equal(files.Count, results.Count);
        Assert.All(results, r => Assert.True(r.ExecutionStatus == ExecutionStatus.Success, r.RemoteFilePath + ": " + r.MessageStatus));

        foreach (var file in files)
        {
            var local = Path.Combine(Restore, Path.GetFileName(file.LocalFilePath));
            // An encrypted download is saved as <name>.pb and decrypted beside it.
            var status = await facade.DownloadFileAsync(aesKey == null ? local : local + ".pb", file.RemoteFilePath, aesKey);
            Assert.Equal(ExecutionStatus.Success, status);
            Assert.Equal(File.ReadAllBytes(file.LocalFilePath), File.ReadAllBytes(local));
        }
    }

    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>
    /// A FubarDev FTP server on 127.0.0.1 serving the Remote folder to anonymous users.
    /// </summary>
    private async Task<(ServiceProvider Provider, IFtpServerHost Host, int Port)> StartFtpServerAsync()
    {
        var port = FreePort();
        var services = new ServiceCollection();
        services.Configure<DotNetFileSystemOptions>(opt => opt.RootPath = Remote);
        services.Configure<FtpServerOptions>(opt =>
        {
            opt.ServerAddress = "127.0.0.1";
            opt.Port = port;
        });
        services.AddFtpServer(builder => builder.UseDotNetFileSystem().EnableAnonymousAuthentication());
        var provider = services.BuildServiceProvider();
        var host = provider.GetRequiredService<IFtpServerHost>();
        await host.StartAsync(CancellationToken.None);
        return (provider, host, port);
    }

    private static ITransferFacade FtpFacade(int port) =>
        new TransferFacadeFactory().Create(new TransferContext
        {
            DestinationType = DestinationType.WeldetorCloud,
            Ftp = new FtpOptions { Server = "127.0.0.1", Port = port, Username = "anonymous", Password = "backup@example.org" }
        });

    [Fact]
    public async Task Ftp_storage_round_trip_returns_the_same_bytes()
    {
        var (provider, host, port) = await StartFtpServerAsync();
        try
        {
            await RoundTripAsync(FtpFacade(port), "/Backups/2024-01-01");
            Assert.True(File.Exists(Path.Combine(Remote, "Backups", "2024-01-01", "sub", "deep", "e.txt")));
        }
        finally
        {
            await host.StopAsync(CancellationToken.None);
            provider.Dispose();
        }
    }

    [Fact]
    public async Task Ftp_storage_round_trip_with_encryption_stores_ciphertext_and_restores_the_same_bytes()
    {
        var aesKey = new BcCryptoCreator().FactoryMethod().GenerateAesKey(256);
        var (provider, host, port) = await StartFtpServerAsync();
        // The upload is verified by the checksum the vendor API computes on its storage.
        using var api = new ApiServer.StandInApiServer(FreePort(), Remote, "1.0.0", Path.Combine(_root, "api"),
            Path.Combine(Path.GetDirectoryName(typeof(ApiServer.StandInApiServer).Assembly.Location)!, "ApiServerData.json"));
        api.Start();
        try
        {
            await RoundTripAsync(FtpFacade(port), "/Backups/2024-01-02", aesKey, verify: true, api.BaseUrl);
            var stored = File.ReadAllBytes(Path.Combine(Remote, "Backups", "2024-01-02", "b.bin"));
            Assert.NotEqual(File.ReadAllBytes(Path.Combine(Source, "b.bin")), stored.Skip(16).Take(300_000).ToArray());
        }
        finally
        {
            await host.StopAsync(CancellationToken.None);
            provider.Dispose();
        }
    }

    /// <summary>
    /// A destination of the type, opened as the program opens it, on the stand-in client that keeps
    /// its account in the Remote folder.
    /// </summary>
    private ITransferFacade CloudFacade(DestinationType type)
    {
        foreach (var variable in new[] { DropboxClient.RootVariable, DriveService.RootVariable, B2Client.RootVariable })
            Environment.SetEnvironmentVariable(variable, Remote);
        return FileTransfer.FileTransferMethod(new FileTransferOptions
            { DestinationType = type, AccessToken = "access-token", RefreshToken = "refresh-token", KeyId = "key-id", MasterApplicationKey = "application-key" });
    }

    /// <summary>
    /// The cloud storages whose clients have stand-ins, each keeping its account in the Remote
    /// folder, opened as the program opens a destination of that type.
    /// </summary>
    [Theory]
    [InlineData(DestinationType.Dropbox)]
    [InlineData(DestinationType.GoogleDrive)]
    [InlineData(DestinationType.BackBlaze)]
    public async Task Cloud_storage_round_trip_with_encryption_restores_the_same_bytes(DestinationType type)
    {
        var facade = CloudFacade(type);

        await RoundTripAsync(facade, "/Backups/2024-01-01", new BcCryptoCreator().FactoryMethod().GenerateAesKey(256), verify: true);
        Assert.Single(Directory.GetFiles(Remote, "e.txt", SearchOption.AllDirectories));
    }

    /// <summary>
    /// A source file that another program holds locked can't be encrypted for upload: it comes
    /// back Failed with the reason, not with the status it had before.
    /// </summary>
    [Fact]
    public async Task Encrypted_upload_of_a_locked_file_is_reported_failed()
    {
        Environment.SetEnvironmentVariable(DropboxClient.RootVariable, Remote);
        var facade = FileTransfer.FileTransferMethod(new FileTransferOptions
            { DestinationType = DestinationType.Dropbox, AccessToken = "access-token", RefreshToken = "refresh-token" });
        var file = new FileBackupDetails { LocalFilePath = Path.Combine(Source, "a.txt"), RemoteFilePath = "/Backups/2024-01-03/a.txt" };

        using (new FileStream(file.LocalFilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
        {
            var result = Assert.Single(await facade.UploadBatchAsync(
                new UploadItem { FileBackupDetailsList = new List<FileBackupDetails> { file }, AesKey = new BcCryptoCreator().FactoryMethod().GenerateAesKey(256) }, CancellationToken.None));
            Assert.Equal(ExecutionStatus.Failed, result.ExecutionStatus);
            Assert.NotEmpty(result.MessageStatus);
        }
    }

    /// <summary>
    /// An upload that is cancelled is reported Canceled at once, not retried and then failed.
    /// </summary>
    [Theory]
    [InlineData(DestinationType.Dropbox)]
    [InlineData(DestinationType.GoogleDrive)]
    [InlineData(DestinationType.BackBlaze)]
    public async Task Cancelled_upload_is_reported_canceled(DestinationType type)
    {
        var facade = CloudFacade(type);
        var file = new FileBackupDetails { LocalFilePath = Path.Combine(Source, "a.txt"), RemoteFilePath = "/Backups/2024-01-04/a.txt" };

        var result = Assert.Single(await facade.UploadBatchAsync(
            new UploadItem { FileBackupDetailsList = new List<FileBackupDetails> { file }, RetryAttempt = 2 }, new CancellationToken(true)));
        Assert.Equal(ExecutionStatus.Canceled, result.ExecutionStatus);
    }

    /// <summary>
    /// A file one folder deep is verified in that folder, not in the storage's root folder.
    /// </summary>
    [Fact]
    public async Task Google_Drive_verifies_a_file_one_folder_deep()
    {
        var facade = CloudFacade(DestinationType.GoogleDrive);
        var file = new FileBackupDetails { LocalFilePath = Path.Combine(Source, "a.txt"), RemoteFilePath = "/Backups/a.txt" };

        var result = Assert.Single(await facade.UploadBatchAsync(
            new UploadItem { FileBackupDetailsList = new List<FileBackupDetails> { file }, IsVerifying = true, RetryAttempt = 1 }, CancellationToken.None));
        Assert.True(result.ExecutionStatus == ExecutionStatus.Success, result.MessageStatus);
    }
}
