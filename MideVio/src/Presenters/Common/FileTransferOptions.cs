using SelbeRio.Backup.Enums;

namespace MideVio.Presenters.Common;

/// <summary>
/// What a transfer to one storage needs; each storage type reads only its own members (FTP:
/// address and user, S3: keys and endpoint, OAuth storages: the tokens, Backblaze: key id and
/// master key).
/// </summary>
public class FileTransferOptions
{
    public DestinationType DestinationType { get; set; }
    public string? Address { get; set; }
    public string? Username { get; set; }
    public string? Password { get; set; }
    public string? AccessKey { get; set; }
    public string? SecretKey { get; set; }
    public string? EndpointUrl { get; set; }
    public string? AccessToken { get; set; }
    public string? RefreshToken { get; set; }
    public string? TokenType { get; set; }
    public string? Scope { get; set; }
    public int ExpiresIn { get; set; }
    public string? KeyId { get; set; }
    public string? MasterApplicationKey { get; set; }
    public string? FileStorageRootPath { get; set; }
}
