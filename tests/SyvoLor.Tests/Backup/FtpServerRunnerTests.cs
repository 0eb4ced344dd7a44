using EltaZa.FtpServer.FubarFtpServer;
using FluentFTP;
using Xunit;

namespace SyvoLor.Tests;

[Collection("FtpServerPort")]
public class FtpServerRunnerTests
{
    [Fact]
    public async Task Anonymous_upload_lands_under_the_root()
    {
        var root = Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid().ToString("N"));
        var port = TestPorts.Free();
        Environment.SetEnvironmentVariable("FtpServerPort", port.ToString());
        var runner = new FtpServerRunner(null);
        try
        {
            Assert.False(await runner.IsFtpServerRunningAsync());
            Assert.True(await runner.StartFtpServerAsync(root, CancellationToken.None));
            Assert.True(await runner.IsFtpServerRunningAsync(21));

            using (var client = new AsyncFtpClient("127.0.0.1", "anonymous", "guest@router.local", port))
            {
                await client.Connect();
                await client.UploadBytes(new byte[] { 1, 2, 3 }, "/IppbxBackup/monitor/backup.tar", FtpRemoteExists.Overwrite, createRemoteDir: true);
            }

            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(root, "IppbxBackup", "monitor", "backup.tar")));
            Assert.True(await runner.StopFtpServerAsync(CancellationToken.None));
            Assert.False(await runner.IsFtpServerRunningAsync());
        }
        finally
        {
            Environment.SetEnvironmentVariable("FtpServerPort", null);
            Directory.Delete(root, true);
        }
    }
}
