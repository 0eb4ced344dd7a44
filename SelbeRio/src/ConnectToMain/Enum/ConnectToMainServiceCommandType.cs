/*
 * Names the main service commands: GetMainIpAddress at zero, RegisterAgent at one.
 */
namespace SelbeRio.ConnectToMain.Enum;

public enum ConnectToMainServiceCommandType
{
    GetMainIpAddress = 0,
    RegisterAgent = 1
}
