/*
 * Names the update commands: IsVersionUpdate at zero and GetSetup at one.
 */
namespace SelbeRio.Update.Enum;

public enum UpdateCommandType
{
    IsVersionUpdate = 0,
    GetSetup = 1,
}
