namespace EltaZa.Domain.Sources;

/// <summary>
/// What a job backs up (table Source): a folder, share, database server, device, docker host,
/// IP-PBX or mailbox. Type holds the source kind's name.
/// </summary>
public class Source
{
    public int SourceId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Type { get; set; } = string.Empty;
    public string? Address { get; set; }
    public string? Username { get; set; }
    public string? Password { get; set; }
    public int? Port { get; set; }
    public string? Protocol { get; set; }
    public string? Brand { get; set; }
    public string? Description { get; set; }
    public string? DbPassword { get; set; }
    public string? PasswordEnableCisco { get; set; }
    public string? LocalIp { get; set; }
    public string? DockerType { get; set; }
    public bool IsConnectToRemoteDocker { get; set; }
    public bool IsConnectToRemoteSql { get; set; }
    public bool IsDeleteSource { get; set; }
}
