namespace EltaZa.Domain.RemoteSettings;

/// <summary>
/// The remote-desktop id of this machine and its password (table Remote).
/// </summary>
public class Remote
{
    public int RemoteId { get; set; }
    public string Password { get; set; } = string.Empty;
}
