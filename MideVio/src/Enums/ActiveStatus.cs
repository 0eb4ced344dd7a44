/*
 * Two-state status where Inactive is zero and the default value.
 */
namespace MideVio.Enums;

public enum ActiveStatus
{
    Inactive,
    Active
}
