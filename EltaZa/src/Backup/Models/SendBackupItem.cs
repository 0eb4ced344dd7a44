using System.Collections.Concurrent;
using EltaZa.Transfer;
using SelbeRio.Backup.Enums;

namespace EltaZa.Backup.Models;

public class SendBackupItem
{
    public BackupType BackupType { get; set; }
    /// <summary>
    /// Preparing requires a TransferFacade and throws otherwise.
    /// </summary>
    public ITransferFacade Transfer { get; set; } = null!;
    public required string DestinationPath { get; set; }
    public required string DateTimeNow { get; set; }
    public string? PublicKey { get; set; }
    /// <summary>
    /// Byte limit; null is treated as zero.
    /// </summary>
    public long? MaximumUploadSpace { get; set; }
    public byte RetryAttempt { get; set; } = 1;
    public bool IsVerifying { get; set; }
    public required string DestinationId { get; set; }
    public required string StaticToken { get; set; }
    public required string ApiBaseUrl { get; set; }
}
