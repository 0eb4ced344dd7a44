/*
 * Log levels numbered from one, so default zero matches none.
 */
namespace EltaZa.Logging.Enums;


public enum LogType
{
    Error = 1,
    Info = 2,
    Trace = 3,
    Warn = 4
}
