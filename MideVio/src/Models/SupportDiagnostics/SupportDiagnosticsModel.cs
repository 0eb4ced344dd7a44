using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Text;

namespace MideVio.Models.SupportDiagnostics
{
    /// <summary>
    /// The support checks and quick fixes of the diagnostics screen, each run as the Windows command
    /// that does it; every member returns the command's output for display.
    /// </summary>
    public class SupportDiagnosticsModel : ISupportDiagnosticsModel
    {
        private static string Run(string fileName, string arguments)
        {
            try
            {
                using var process = Process.Start(new ProcessStartInfo(fileName, arguments)
                {
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                });
                var errorTask = process!.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEnd() + errorTask.GetAwaiter().GetResult();
                process.WaitForExit();
                return output.Trim();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        private static string DefaultGateway() =>
            NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up)
                .SelectMany(n => n.GetIPProperties().GatewayAddresses)
                .Select(g => g.Address.ToString())
                .FirstOrDefault() ?? string.Empty;

        private static string DnsServer() =>
            NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up)
                .SelectMany(n => n.GetIPProperties().DnsAddresses)
                .Select(d => d.ToString())
                .FirstOrDefault() ?? string.Empty;

        public string IpConfigCommand() => Run("ipconfig", "");
        public string IpconfigAllCommand() => Run("ipconfig", "/all");
        public string PingGoogleCommand() => Run("ping", "google.com");
        public string PingGatewayCommand() => Run("ping", DefaultGateway());
        public string PingDnsCommand() => Run("ping", DnsServer());
        public string DriveUsageCommand() => Run("wmic", "logicaldisk get caption,freespace,size");
        public string ProxyStatusCommand() => Run("netsh", "winhttp show proxy");
        public string ProxyOffCommand() => Run("netsh", "winhttp reset proxy");
        public string PrinterCommand() => Run("wmic", "printer get name,default,status");
        public string MappedDrivesCommand() => Run("net", "use");
        public string CpuCommand() => Run("wmic", "cpu get name,loadpercentage");
        public string RamCommand() => Run("wmic", "OS get FreePhysicalMemory,TotalVisibleMemorySize");
        public string HardCommand() => Run("wmic", "diskdrive get model,size,status");
        public string RemoteStatusCommand() => Run("reg", @"query ""HKLM\SYSTEM\CurrentControlSet\Control\Terminal Server"" /v fDenyTSConnections");
        public string RemoteOnCommand() => Run("reg", @"add ""HKLM\SYSTEM\CurrentControlSet\Control\Terminal Server"" /v fDenyTSConnections /t REG_DWORD /d 0 /f");
        public string DomainFirewallStatusCommand() => Run("netsh", "advfirewall show domainprofile state");
        public string PrivateFirewallStatusCommand() => Run("netsh", "advfirewall show privateprofile state");
        public string PublicFirewallStatusCommand() => Run("netsh", "advfirewall show publicprofile state");
        public string FirewallOffCommand() => Run("netsh", "advfirewall set allprofiles state off");

        public string GetAdapterStatusText()
        {
            var text = new StringBuilder();
            foreach (var adapter in NetworkInterface.GetAllNetworkInterfaces())
                text.AppendLine($"{adapter.Name}: {adapter.OperationalStatus}");
            return text.ToString();
        }

        public string GetUserName() => Environment.UserName;
        public string GetPcName() => Environment.MachineName;
    }
}
