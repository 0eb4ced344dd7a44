namespace EltaZa.Domain.Services;

/// <summary>
/// A purchased service of the customer (table Service). Type starts with "Backup" or is
/// "Support"; ExpirationDate, PbSpu and PbSpr hold the protected text the DTOs set.
/// </summary>
public class Service
{
    public string Id { get; set; } = string.Empty;
    public string? Type { get; set; }
    public string? Title { get; set; }
    public string? Token { get; set; }
    public string? AccessKey { get; set; }
    public string? SecretKey { get; set; }
    public string? PublicKey { get; set; }
    public string? PrivateKey { get; set; }
    public string? PbSpu { get; set; }
    public string? PbSpr { get; set; }
    public string? ClientPhoneNumber { get; set; }
    public string? ContactFullName { get; set; }
    public string? ExpirationDate { get; set; }
    public bool IsDefault { get; set; }
    public bool IsGenerateCrypto { get; set; }

    public ICollection<Email> Emails { get; set; } = new List<Email>();
}
