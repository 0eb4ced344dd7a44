/*
 * Collects the form input for creating or editing a backup source. Several kinds of source share
 * one class: general address and login fields, ESXi host and VM fields, and SQL instance fields.
 * DataAnnotations attributes supply the validation messages. Password, PasswordEnableCisco and
 * DbPassword are meant to hold encrypted text. Each of them has a Set method that encrypts with
 * the Backup key set and a Get method that decrypts with the same keys.
 */
using System.ComponentModel.DataAnnotations;
using MideVio.Models.DTO.Base;
using static MideVio.Presenters.Common.CryptoData;
using MideVio.Views.UserControls.Source.Database;
using EltaZa.Backup.Esxi;

namespace MideVio.Models.DTO.Source;

public class SourceDto : BaseDto
{
    public int SourceId { get; set; }

    /// <summary>
    /// For string properties, Required also rejects empty or whitespace-only text, because
    /// AllowEmptyStrings defaults to false.
    /// </summary>
    [Required(ErrorMessage = "Name is required")]
    public string? Name { get; set; }
    [Required(ErrorMessage = "Type is required")]
    public string? Type { get; set; }
    [Required(ErrorMessage = "Address is required")]
    public string? Address { get; set; }
    [Required(ErrorMessage = "UserName is required")]
    public string? Username { get; set; }
    [Required(ErrorMessage = "Brand is required")]
    public string? Brand { get; set; }
    [Required(ErrorMessage = "Protocol is required")]
    public string? Protocol { get; set; }
    public bool IsConnectToRemoteSql { get; set; }
    public string? Description { get; set; }
    [Required(ErrorMessage = "Password is required")]
    public string? Password { get; set; }
    public string? PasswordEnableCisco { get; set; }

    /// <summary>
    /// Port is nullable so that Required can flag a missing value. On a plain int the check would
    /// always pass.
    /// </summary>
    [Required(ErrorMessage = "Port is required")]
    public int? Port { get; set; }

    [Required(ErrorMessage = "DbPassword (Maria) is required")]
    public string? DbPassword { get; set; }

    public string? DockerType { get; set; }
    public bool IsConnectToRemoteDocker { get; set; }
    public string? LocalIp { get; set; }

    // ESXI
    [Required(ErrorMessage = "UserName is required")]
    public string? VmRootUsername { get; set; }

    [Required(ErrorMessage = "Address is required")]
    public string? VmRootAddress { get; set; }

    [Required(ErrorMessage = "Password is required")]
    public string? VmRootPassword { get; set; }

    /// <summary>
    /// Required only checks for null, so an empty list still passes.
    /// </summary>
    [Required(ErrorMessage = "Select item")]
    public List<VMInfo>? VmInfoList { get; set; }

    /// <summary>
    /// Only null fails this check. An assigned false passes, so the message shows only until some
    /// value is set.
    /// </summary>
    [Required(ErrorMessage = "Wait for the installation to complete!")]
    public bool? VmInstallAgentComplete { get; set; }

    // SQL
    [Required(ErrorMessage = "Select item")]
    public List<UcSourceMsSqlInstancCard>? InstanceCards { get; set; }

    [Required(ErrorMessage = "InstanceName is required")]
    public string? InstanceName { get; set; }

    /// <summary>
    /// Returns null for a null Password without calling DecryptRsa, and otherwise decrypts it with
    /// the Backup keys.
    /// </summary>
    public async Task<string?> GetPassword() =>
        Password == null
            ? null
            : await DecryptRsa(ServiceTypeKeys.Backup, Password);

    /// <summary>
    /// Stores the encrypted text, so GetPassword must be used to read the plain value back.
    /// </summary>
    public async Task SetPassword(string value) =>
        Password = (await EncryptRsa(ServiceTypeKeys.Backup, value))!;

    /// <summary>
    /// The Cisco enable password follows the same null check and Backup-key decryption as
    /// GetPassword.
    /// </summary>
    public async Task<string?> GetEnablePassword() =>
        PasswordEnableCisco == null
            ? null
            : await DecryptRsa(ServiceTypeKeys.Backup, PasswordEnableCisco);

    public async Task SetEnablePassword(string value) =>
        PasswordEnableCisco = (await EncryptRsa(ServiceTypeKeys.Backup, value))!;

    /// <summary>
    /// DbPassword uses the same pattern: null stays null, and any other value is decrypted with the
    /// Backup keys.
    /// </summary>
    public async Task<string?> GetDbPassword() =>
        DbPassword == null
            ? null
            : await DecryptRsa(ServiceTypeKeys.Backup, DbPassword);

    /// <summary>
    /// Encrypts the value with the Backup keys and overwrites DbPassword with the result.
    /// </summary>
    public async Task SetDbPassword(string value) =>
        DbPassword = (await EncryptRsa(ServiceTypeKeys.Backup, value))!;
}
