namespace EltaZa.Domain.Logs;

/// <summary>
/// The kind of action a log entry belongs to (table ActionType); Log.ActionTypeId refers to it.
/// </summary>
public class ActionType
{
    public string ActionTypeId { get; set; } = string.Empty;
}
