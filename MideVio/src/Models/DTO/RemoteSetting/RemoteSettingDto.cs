/*
 * Pairs a remote id with its password, and both must be set when the object is created.
 */
namespace MideVio.Models.DTO.RemoteSetting;

public class RemoteSettingDto
{
    public required int RemoteId { get; set; }
    
    public required string Password { get; set; }
}
