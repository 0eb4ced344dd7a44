/*
 * Holds one log record: the service and action it concerns, when and from which IP address it
 * came, and its type as both the raw LogType byte and the LogTypeString text. IsSendToServer marks
 * whether the record has been sent.
 */
namespace MideVio.Models.DTO.Log;

public class GetLogDto
{
    public long LogId { get; set; }
    
    public required string ServiceId { get; set; }
    
    public required string Description { get; set; }
    
    public required string Date { get; set; }
    
    public required string IpAddress { get; set; }
    
    public required string ActionTypeId { get; set; }
    
    public byte LogType { get; set; }
    
    public required string LogTypeString { get; set; }
    
    public required string Details { get; set; }
    
    public bool IsSendToServer { get; set; }
}
