using MideVio.Models.SupportDiagnostics;
using MideVio.Views.SupportDiagnostics;

namespace MideVio.Presenters;

/// <summary>
/// Presenter for the support diagnostics screen; shown modelessly, so the constructor returns at
/// once. Each load event fills the view's matching text from the model, and each switch (remote on,
/// firewall off, proxy off) runs its command and reads the status back for the view to show.
/// </summary>
public class SupportDiagnosticsPresenter
{
    private readonly ISupportDiagnosticsView _supportDiagnosticsView;

    private readonly ISupportDiagnosticsModel _supportDiagnosticsModel;

    public SupportDiagnosticsPresenter(ISupportDiagnosticsView supportDiagnosticsView,
        ISupportDiagnosticsModel supportDiagnosticsModel)
    {
        _supportDiagnosticsView = supportDiagnosticsView;
        _supportDiagnosticsModel = supportDiagnosticsModel;
        _supportDiagnosticsView.IpConfigLoad += IpConfigLoad;
        _supportDiagnosticsView.PingGoogleLoad += PingGoogleLoad;
        _supportDiagnosticsView.PingGatewayLoad += PingGatewayLoad;
        _supportDiagnosticsView.PingDnsLoad += PingDnsLoad;
        _supportDiagnosticsView.FireWallStatusLoad += FireWallStatusLoad;
        _supportDiagnosticsView.RemoteStatusLoad += RemoteStatusLoad;
        _supportDiagnosticsView.ProxyStatusLoad += ProxyStatusLoad;
        _supportDiagnosticsView.AdapterStatusLoad += AdapterStatusLoad;
        _supportDiagnosticsView.OnRemote += OnRemote;
        _supportDiagnosticsView.OffFireWall += OffFireWall;
        _supportDiagnosticsView.OffProxy += OffProxy;
        _supportDiagnosticsView.Show();
    }

    private void IpConfigLoad(object? sender, EventArgs e)
    {
        _supportDiagnosticsView.Ipconfig = _supportDiagnosticsModel.IpConfigCommand();
        _supportDiagnosticsView.IpconfigAll = _supportDiagnosticsModel.IpconfigAllCommand();
    }

    private void PingGoogleLoad(object? sender, EventArgs e)
    {
        _supportDiagnosticsView.PingGoogle = _supportDiagnosticsModel.PingGoogleCommand();
    }

    private void PingGatewayLoad(object? sender, EventArgs e)
    {
        _supportDiagnosticsView.PingGateway = _supportDiagnosticsModel.PingGatewayCommand();
    }

    private void PingDnsLoad(object? sender, EventArgs e)
    {
        _supportDiagnosticsView.PingDns = _supportDiagnosticsModel.PingDnsCommand();
    }

    private void FireWallStatusLoad(object? sender, EventArgs e)
    {
        _supportDiagnosticsView.DomainFirewallStatus = _supportDiagnosticsModel.DomainFirewallStatusCommand();
        _supportDiagnosticsView.PrivateFirewallStatus = _supportDiagnosticsModel.PrivateFirewallStatusCommand();
        _supportDiagnosticsView.PublicFirewallStatus = _supportDiagnosticsModel.PublicFirewallStatusCommand();
    }

    private void RemoteStatusLoad(object? sender, EventArgs e)
    {
        _supportDiagnosticsView.RemoteStatus = _supportDiagnosticsModel.RemoteStatusCommand();
        _supportDiagnosticsView.AccountName = _supportDiagnosticsModel.GetUserName();
        _supportDiagnosticsView.PcName = _supportDiagnosticsModel.GetPcName();
    }

    private void ProxyStatusLoad(object? sender, EventArgs e)
    {
        _supportDiagnosticsView.Proxy = _supportDiagnosticsModel.ProxyStatusCommand();
    }

    private void AdapterStatusLoad(object? sender, EventArgs e)
    {
        _supportDiagnosticsView.AdapterStatus = _supportDiagnosticsModel.GetAdapterStatusText();
    }

    private void OnRemote(object? sender, EventArgs e)
    {
        _supportDiagnosticsModel.RemoteOnCommand();
        RemoteStatusLoad(sender, e);
    }

    private void OffFireWall(object? sender, EventArgs e)
    {
        _supportDiagnosticsModel.FirewallOffCommand();
        FireWallStatusLoad(sender, e);
    }

    private void OffProxy(object? sender, EventArgs e)
    {
        _supportDiagnosticsModel.ProxyOffCommand();
        ProxyStatusLoad(sender, e);
    }
}
