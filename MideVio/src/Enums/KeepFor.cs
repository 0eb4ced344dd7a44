/*
 * Retention choices with two members: Day and Week.
 */
namespace MideVio.Enums;

public enum KeepFor
{
    Day,
    Week
}
