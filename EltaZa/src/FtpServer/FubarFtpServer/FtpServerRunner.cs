using System.Net.Sockets;
using FubarDev.FtpServer;
using FubarDev.FtpServer.FileSystem.DotNet;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace EltaZa.FtpServer.FubarFtpServer;

/// <summary>
/// Embedded FTP server on FubarDev.FtpServer. Switches, routers and the IP-PBX log in anonymously
/// and upload their backups into the root folder given to StartFtpServerAsync.
/// The standard port 21 needs administrator/root rights; the environment variable FtpServerPort,
/// when set, replaces port 21 both for the server and for IsFtpServerRunningAsync(21).
/// </summary>
public class FtpServerRunner : IFtpServer
{
    private const int StandardFtpPort = 21;
    private ServiceProvider? _serviceProvider;
    private IFtpServerHost? _ftpServerHost;

    /// <summary>
    /// The server builds its own service container, so the host may be null (as in the desktop
    /// app).
    /// </summary>
    public FtpServerRunner(IHost? host)
    {
    }

    public async Task<bool> StartFtpServerAsync(string path, CancellationToken cancellationToken)
    {
        if (_ftpServerHost != null)
            return true;

        Directory.CreateDirectory(path);
        var services = new ServiceCollection();
        services.Configure<DotNetFileSystemOptions>(opt => opt.RootPath = path);
        services.Configure<FtpServerOptions>(opt => opt.Port = ResolvePort(StandardFtpPort));
        services.AddFtpServer(builder => builder
            .UseDotNetFileSystem()
            .EnableAnonymousAuthentication());

        _serviceProvider = services.BuildServiceProvider();
        _ftpServerHost = _serviceProvider.GetRequiredService<IFtpServerHost>();
        await _ftpServerHost.StartAsync(cancellationToken);
        return true;
    }

    public async Task<bool> StopFtpServerAsync(CancellationToken cancellationToken)
    {
        if (_ftpServerHost == null)
            return false;

        await _ftpServerHost.StopAsync(cancellationToken);
        _serviceProvider?.Dispose();
        _ftpServerHost = null;
        _serviceProvider = null;
        return true;
    }

    /// <summary>
    /// True when an FTP server accepts connections on the port on this machine.
    /// </summary>
    public async Task<bool> IsFtpServerRunningAsync(int ftpPort = StandardFtpPort)
    {
        try
        {
            using var client = new TcpClient();
            await client.ConnectAsync("127.0.0.1", ResolvePort(ftpPort));
            return client.Connected;
        }
        catch (SocketException)
        {
            return false;
        }
    }

    private static int ResolvePort(int port) =>
        port == StandardFtpPort && int.TryParse(Environment.GetEnvironmentVariable("FtpServerPort"), out var configured)
            ? configured
            : port;
}
