/*
 * Updates a service's crypto flag and its optional public and private keys.
 */
namespace MideVio.Models.DTO.Service;

public class UpdateCryptoServiceDto
{
    public bool IsGenerateCrypto { get; set; }
    public string? PublicKey { get; set; }
    public string? PrivateKey { get; set; }
}
