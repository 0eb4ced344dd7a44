namespace EltaZa.Domain.Destinations;

/// <summary>
/// A storage the backups go to (table Destination). The id is the server's id as text; Type holds
/// the DestinationType name. MaximumUploadSpace is kept as the (protected) text the DTOs set.
/// </summary>
public class Destination
{
    public string DestinationId { get; set; } = string.Empty;
    public string? Name { get; set; }
    public string Type { get; set; } = string.Empty;
    public string? FileStorageRootPath { get; set; }
    public string? MaximumUploadSpace { get; set; }
    public string? Address { get; set; }
    public int? ServicePortNumber { get; set; }
    public string? Username { get; set; }
    public string? Password { get; set; }
    public string? EmailAddress { get; set; }
    public string? AccessToken { get; set; }
    public string? RefreshToken { get; set; }
    public string? TokenType { get; set; }
    public string? Scope { get; set; }
    public int? ExpiresIn { get; set; }
    public string? IdToken { get; set; }
    public string? AccessKey { get; set; }
    public string? SecretKey { get; set; }
    public string? EndpointUrl { get; set; }
    public string? Protocol { get; set; }
    public string? Description { get; set; }
    public string? KeyId { get; set; }
    public string? MasterApplicationKey { get; set; }
    public bool Selectable { get; set; }
    public bool IsDeleteDestination { get; set; }
    public bool IsTokenValid { get; set; }
    public string? DateOfValidation { get; set; }
}
