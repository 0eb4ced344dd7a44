/*
 * Health-check request carrying the machine name, version, installed agent type and command type.
 */
using SelbeRio.ConnectToMain.Enum;

namespace SelbeRio.ConnectToMain.Command;

public class MainHealthCheckDetails
{
    public string PcName { get; set; }

    public string Version { get; set; }

    public InstalledAgentType InstalledAgentType { get; set; }

    public MainHealthCheckCommandType HealthCheckCommandType { get; set; }
}
