using System.ComponentModel;

namespace MideVio.Models.DTO.Agent;

/// <summary>
/// Grid row of an installed agent.
/// </summary>
public class AgentDto
{
    [ReadOnly(true)]
    public int ID { get; set; }
    [ReadOnly(true)]
    public string? PcName { get; set; }
    [ReadOnly(true)]
    public string? IpAddress { get; set; }
    [ReadOnly(true)]
    public string? Version { get; set; }
    [ReadOnly(true)]
    public string? AgentType { get; set; }
    [ReadOnly(true)]
    public string? RegisterDate { get; set; }
    /// <summary>
    /// Whether the agent answered the last health check.
    /// </summary>
    [ReadOnly(true)]
    public bool IsConnect { get; set; }
}
