namespace EltaZa.Domain.Logs;

/// <summary>
/// An application log entry (table Log). LogType is the numeric log level.
/// </summary>
public class Log
{
    public long LogId { get; set; }
    public byte LogType { get; set; }
    public string LogTypeString { get; set; } = string.Empty;
    public string ActionTypeId { get; set; } = string.Empty;
    public string Date { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string Details { get; set; } = string.Empty;
    public string IpAddress { get; set; } = string.Empty;
    public string ServiceId { get; set; } = string.Empty;
    public bool IsSendToServer { get; set; }
    public bool IsInsertToLogEmail { get; set; }
}
