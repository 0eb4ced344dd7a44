/*
 * Lists the IP PBX kinds; Issabel, at zero, is the only member.
 */
namespace SelbeRio.Backup.Enums;

public enum IppbxType
{
    Issabel = 0,
}
