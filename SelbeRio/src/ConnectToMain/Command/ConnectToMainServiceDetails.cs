/*
 * Request carrying the agent's version, machine name and command type.
 */
using SelbeRio.ConnectToMain.Enum;

namespace SelbeRio.ConnectToMain.Command;

public class ConnectToMainServiceDetails
{
    public string Version { get; set; }
    public string PcName { get; set; }
    public ConnectToMainServiceCommandType CommandType { get; set; }
}
