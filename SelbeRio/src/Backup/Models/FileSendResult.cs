/*
 * Outcome of one file send, as built by NetworkStreamWorker.
 */
namespace SelbeRio.Backup.Models;

public class FileSendResult
{
    public string FilePath { get; set; }
    public bool Success { get; set; }
    public string ErrorMessage { get; set; } // null on success
}
