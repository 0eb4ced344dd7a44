using System.Configuration;
using System.IO;
using System.Reflection;
using ApiServer;

namespace SyvoLor.Tests;

/// <summary>
/// The API stand-in (stubs/ApiServer) run in-process on 127.0.0.1 on a free port, with the
/// programs' API address (appSettings "ApiBaseUrl", read by StringExtension.ReplaceIpAddressWithNameAddress)
/// pointed at it in the test assembly's config for as long as it runs.
/// </summary>
internal sealed class ApiStandIn : IDisposable
{
    private readonly StandInApiServer server;
    private readonly string folder = Path.Combine(Path.GetTempPath(), "ApiStandIn-" + Guid.NewGuid().ToString("N"));

    public ApiStandIn()
    {
        Directory.CreateDirectory(folder);
        var outputFolder = Path.GetDirectoryName(typeof(StandInApiServer).Assembly.Location)!;
        server = new StandInApiServer(TestPorts.Free(), folder, "1.0.0", DataFolder, Path.Combine(outputFolder, "ApiServerData.json"));
        server.Start();
        SetApiBaseUrl(server.BaseUrl);
    }

    /// <summary>
    /// Where the stand-in keeps what it is sent.
    /// </summary>
    public string DataFolder => Path.Combine(folder, "data");

    /// <summary>
    /// Writes the setting into the config file the test runtime reads, as into a program's
    /// .exe.config; empty stands for no setting.
    /// </summary>
    private static void SetApiBaseUrl(string value)
    {
        var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
        if (config.AppSettings.Settings["ApiBaseUrl"] is { } setting) setting.Value = value;
        else config.AppSettings.Settings.Add("ApiBaseUrl", value);
        config.Save(ConfigurationSaveMode.Modified);
        ConfigurationManager.RefreshSection("appSettings");
        // Mono keeps the file it loaded first and ignores RefreshSection: drop what it loaded, so
        // the next read loads the file again.
        var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
        system?.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(system, null);
    }

    public void Dispose()
    {
        SetApiBaseUrl(string.Empty);
        server.Dispose();
        Directory.Delete(folder, true);
    }
}
