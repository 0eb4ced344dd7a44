/*
 * Names the main health-check commands; HealthCheck, at zero, is the only member.
 */
namespace SelbeRio.ConnectToMain.Enum;

public enum MainHealthCheckCommandType
{
    HealthCheck = 0,
}
