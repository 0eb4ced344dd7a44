/*
 * Repeat intervals: three fixed periods plus Custom for any other schedule.
 */
namespace MideVio.Enums;

public enum Interval
{
    Hourly,
    Daily,
    Weekly,
    Custom
}
