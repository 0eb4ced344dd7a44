/*
 * Raises backup and restore events and exposes the chosen database path, with Message and
 * IsSuccessOperation for the result.
 */
namespace MideVio.Views.BackupRestore
{
    public interface IBackupRestoreView
    {
        string Message { get; set; }
        bool IsSuccessOperation { get; set; }
        string DatabaseChosenPath { get; set; }
        event EventHandler DatabaseBackup;
        event EventHandler DatabaseRestore;
        void Show();
    }
}
