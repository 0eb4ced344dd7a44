/*
 * Holds a source picked for a job, with Password kept as text encrypted under the Backup key set.
 */
using MideVio.Models.DTO.Base;
using static MideVio.Presenters.Common.CryptoData;

namespace MideVio.Models.DTO.Source;

public class GetSelectSourceDto : BaseDto
{
    public int SourceId { get; set; }
    public string? Name { get; set; }
    public string? Type { get; set; }
    public string? Description { get; set; }
    public string? Address { get; set; }
    public string? Username { get; set; }
    public string? Password { get; set; }

    /// <summary>
    /// Returns null without calling DecryptRsa when Password is null, and otherwise decrypts it
    /// with the Backup keys.
    /// </summary>
    public async Task<string?> GetPassword() =>
        Password == null
            ? null
            : await DecryptRsa(ServiceTypeKeys.Backup, Password);


    /// <summary>
    /// Encrypts the value with the Backup keys and stores the result in Password, which GetPassword
    /// later decrypts.
    /// </summary>
    public async Task SetPassword(string value) =>
        Password = (await EncryptRsa(ServiceTypeKeys.Backup, value))!;
}
