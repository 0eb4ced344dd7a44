/*
 * Holds one email tied to a log record through LogId and to an email permission, with its address,
 * subject, body, and a flag for whether it has been sent.
 */
namespace MideVio.Models.DTO.LogEmail;

public class LogEmailDto
{
    public long LogEmailId { get; set; }
    
    public short EmailPermissionId { get; set; }
    
    public long LogId { get; set; }
    
    public required string AddressEmail { get; set; }
    
    public required string Subject { get; set; }
    
    public required string Body { get; set; }
    
    public bool IsSendToEmail { get; set; }
}
