/*
 * Marks an installed agent as Full, at zero, or Light, at one.
 */
namespace SelbeRio.ConnectToMain.Enum;

public enum InstalledAgentType
{
    Full = 0,
    Light = 1
}
