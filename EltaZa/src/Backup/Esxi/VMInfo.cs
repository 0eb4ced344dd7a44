namespace EltaZa.Backup.Esxi;

/// <summary>
/// One virtual machine of the ESXi host: what the host reports (name, address, guest OS) and what
/// the user fills in for installing the agents on it.
/// </summary>
public class VMInfo
{
    public string VMName { get; set; } = null!;
    public string? VMIp { get; set; }
    public bool VMOsIsWidowse { get; set; }
    public string? VMUsername { get; set; }
    public string? VMPassword { get; set; }
    public bool DockerAgent { get; set; }
    public bool SQLAgent { get; set; }
    public bool FileAgent { get; set; }
    public bool VMAgentInstall { get; set; }
    public string? VMIsntallAgentMessage { get; set; }
}
