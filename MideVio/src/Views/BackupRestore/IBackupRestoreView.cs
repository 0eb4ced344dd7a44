/*
 * Contract between view and presenter: two request events, result properties the presenter writes,
 * and the chosen path it reads.
 */
using MideVio.Views;

namespace MideVio.Views.BackupRestore
{
    public interface IBackupRestoreView : IView
    {
        public string Message { get; set; }
        public bool IsSuccessOperation { get; set; }
        public event EventHandler? DatabaseBackup;
        public event EventHandler? DatabaseRestore;
        public string DatabaseChosenPath { get; set; }
        void Show();
    }
}
