/*
 * Update request carrying the version, agent address and type, machine name and update command
 * type.
 */
using SelbeRio.Update.Enum;

namespace SelbeRio.Update.Command;

public class UpdateAgentDetails
{
    public string Version { get; set; }
    public string AgentAddress { get; set; }
    public string AgentType { get; set; }
    public string PcName { get; set; }
    public UpdateCommandType UpdateCommandType { get; set; }
}
