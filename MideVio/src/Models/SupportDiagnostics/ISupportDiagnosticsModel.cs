/*
 * Declares twenty-two parameterless members, each returning a string: nineteen end in Command, and
 * three return adapter, user and PC name text. Several pair with string properties on
 * ISupportDiagnosticsView, such as Ipconfig, PingDns and PcName.
 */
namespace MideVio.Models.SupportDiagnostics
{
    public interface ISupportDiagnosticsModel
    {
        string IpConfigCommand();
        string IpconfigAllCommand();
        string PingGoogleCommand();
        string PingGatewayCommand();
        string PingDnsCommand();
        string DriveUsageCommand();
        string ProxyStatusCommand();
        string ProxyOffCommand();
        string PrinterCommand();
        string MappedDrivesCommand();
        string CpuCommand();
        string RamCommand();
        string HardCommand();
        string RemoteStatusCommand();
        string RemoteOnCommand();
        string DomainFirewallStatusCommand();
        string PrivateFirewallStatusCommand();
        string PublicFirewallStatusCommand();
        string FirewallOffCommand();
        string GetAdapterStatusText();
        string GetUserName();
        string GetPcName();

    }
}
