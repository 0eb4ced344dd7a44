/*
 * Names a server and its IP address, and both start as empty strings rather than null.
 */
namespace MideVio.Models.DTO.Server;

public class ServerDto
{
    public string NameAddress { get; set; } = string.Empty;
    
    public string IpAddress { get; set; } = string.Empty;
    
}
