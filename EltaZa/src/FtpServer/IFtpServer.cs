/*
 * Starts, stops and checks an FTP server; the running check defaults to port 21.
 */
namespace EltaZa.FtpServer;

public interface IFtpServer
{
    Task<bool> StartFtpServerAsync(string path, CancellationToken cancellationToken);
    Task<bool> StopFtpServerAsync(CancellationToken cancellationToken);
    Task<bool> IsFtpServerRunningAsync(int ftpPort = 21);
}
