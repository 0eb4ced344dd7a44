namespace MideVio.Models.DTO.Destination;

/// <summary>
/// A storage a job writes to, with what is needed to open a transfer to it.
/// </summary>
public class GetDestinationsJobDto
{
    public required string Type { get; set; }
    public string? FileStorageRootPath { get; set; }
    public required string ServerAddress { get; set; }
    public required string UserName { get; set; }
    public required string Password { get; set; }
    public required string AccessKey { get; set; }
    public required string SecretKey { get; set; }
    public required string Endpoint { get; set; }
    public required string AccessToken { get; set; }
    public required string RefreshToken { get; set; }
    public required string TokenType { get; set; }
    public required string Scope { get; set; }
    public required string IdToken { get; set; }
    public int ExpiresIn { get; set; }
    public required string KeyId { get; set; }
    public required string MasterApplicationKey { get; set; }
}
