/*
 * Holds one string per diagnostic result, raises eight load events, and raises three action
 * events: OnRemote, OffFireWall and OffProxy. Several properties match ISupportDiagnosticsModel
 * members, such as Ipconfig and PcName, but model members such as DriveUsageCommand, CpuCommand
 * and PrinterCommand have no property here.
 */
namespace MideVio.Views.SupportDiagnostics
{
    public interface ISupportDiagnosticsView
    {
        string Ipconfig { get; set; }
        string IpconfigAll { get; set; }
        string PingGoogle { get; set; }
        string PingGateway { get; set; }
        string PingDns { get; set; }
        string Proxy { get; set; }
        string RemoteStatus { get; set; }
        string DomainFirewallStatus { get; set; }
        string PrivateFirewallStatus { get; set; }
        string PublicFirewallStatus { get; set; }
        string AdapterStatus { get; set; }
        string AccountName { get; set; }
        string PcName { get; set; }


        event EventHandler IpConfigLoad;
        event EventHandler PingDnsLoad;
        event EventHandler PingGoogleLoad;
        event EventHandler PingGatewayLoad;
        event EventHandler FireWallStatusLoad;
        event EventHandler RemoteStatusLoad;
        event EventHandler ProxyStatusLoad;
        event EventHandler AdapterStatusLoad;
        /// <summary>
        /// None of the three action events has a result property of its own.
        /// </summary>
        event EventHandler OnRemote;
        event EventHandler OffFireWall;
        event EventHandler OffProxy;


        void Show();
    }
}
