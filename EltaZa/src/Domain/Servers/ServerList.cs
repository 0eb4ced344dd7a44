namespace EltaZa.Domain.Servers;

/// <summary>
/// The address a server name stands for (table ServerList); the name is the key.
/// </summary>
public class ServerList
{
    public string NameAddress { get; set; } = string.Empty;
    public string IpAddress { get; set; } = string.Empty;
}
