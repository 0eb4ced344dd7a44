namespace EltaZa.Domain.Agent;

/// <summary>
/// An agent installed on another computer (table Agent).
/// </summary>
public class Agent
{
    public int ID { get; set; }
    public string PcName { get; set; } = string.Empty;
    public string IpAddress { get; set; } = string.Empty;
    public string Version { get; set; } = string.Empty;
    public string? InstalledAgentType { get; set; }
    public string Date { get; set; } = string.Empty;
}
