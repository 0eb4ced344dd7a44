/*
 * A single-instance MDI child form that collects a folder path and runs backup or restore on
 * background workers. Each button click checks its inputs, disables its button, shows the progress
 * panel and starts its worker. DoWork raises the matching event, and the presenter's handler runs
 * inside it and sets Message and IsSuccessOperation. RunWorkerCompleted then runs on the UI
 * thread, reads those two properties, shows the result and re-enables the button.
 */
using MideVio.Presenters.Common;
using System.ComponentModel;

namespace MideVio.Views.BackupRestore
{
    public partial class BackupRestoreView : Form, IBackupRestoreView
    {
        #region Fields

        //Background Workers
        private readonly BackgroundWorker _bwDatabaseBackup;
        /// <summary>
        /// Each operation has its own worker, so each button's IsBusy guard checks only its own
        /// operation.
        /// </summary>
        private readonly BackgroundWorker _bwDatabaseRestore;

        //Class Instance
        private static BackupRestoreView? _instance;

        #endregion

        #region Properties

        /// <summary>
        /// Written by the presenter on a worker thread and read in the completion handlers.
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// Not reset before a run, so it keeps the previous operation's value until the presenter
        /// overwrites it.
        /// </summary>
        public bool IsSuccessOperation { get; set; } = false;
        /// <summary>
        /// Reads and writes the text box directly, so typed and browsed paths are the same value.
        /// </summary>
        public string DatabaseChosenPath { get => txtDatabaseChosenPath.Text; set => txtDatabaseChosenPath.Text = value; }

        #endregion

        #region Events

        /// <summary>
        /// Raised inside DoWork, so subscribers run off the UI thread.
        /// </summary>
        public event EventHandler? DatabaseBackup;
        public event EventHandler? DatabaseRestore;

        #endregion

        #region Methods

        /// <summary>
        /// Private, so instances are created only through GetInstance.
        /// </summary>
        private BackupRestoreView()
        {
            //Initialize fields
            _bwDatabaseBackup = new BackgroundWorker();
            _bwDatabaseRestore = new BackgroundWorker();

            //Initialize Components
            InitializeComponent();

            //Set Html Label
            lblSystemLocalPath.SetRequiredLabel(true);

            //Initialize Event Handlers
            InitializeEventHandlers();
        }

        private void InitializeEventHandlers()
        {
            //Form Closed
            Closed += (_, _) =>
            {
                // The workers are disposed only when the form closes.
                _bwDatabaseBackup.Dispose(); //Free Resources 
                _bwDatabaseRestore.Dispose(); //Free Resources 
            };

            #region Database Backup
            //Databse Backup
            _bwDatabaseBackup.DoWork += (_, _) =>
            {
                // The handler runs synchronously here, so its results are set before
                // RunWorkerCompleted fires. With no subscriber, nothing runs and the previous
                // Message is shown.
                DatabaseBackup?.Invoke(this, EventArgs.Empty);
            };
            _bwDatabaseBackup.RunWorkerCompleted += DatabaseBackupCompleted;

            //Backup
            btnBackupAppDatabse.Click += (_, _) =>
            {
                //Check if the background worker is busy
                if (_bwDatabaseBackup.IsBusy)
                    return;

                //Disable the button until the backup completes
                btnBackupAppDatabse.Enabled = false;

                //Show Progress Bar
                progressPanelPb.Visible = true;

                //Execute Background Worker
                _bwDatabaseBackup.RunWorkerAsync();
            };

            //Browse
            btnBrowse.Click += (c, d) =>
            {
                using FolderBrowserDialog folderDialog = new();
                folderDialog.ShowNewFolderButton = true;
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result changes the path; cancelling keeps the current text.
                    DatabaseChosenPath = folderDialog.SelectedPath;
                }
            };
            #endregion
            #region Database Restore
            //Databse Restore
            _bwDatabaseRestore.DoWork += (_, _) =>
            {
                DatabaseRestore?.Invoke(this, EventArgs.Empty);
            };
            _bwDatabaseRestore.RunWorkerCompleted += DatabaseRestoreCompleted;

            //Restore
            btnDatabaseRestore.Click += (_, _) =>
            {
                //Check if the background worker is busy
                if (_bwDatabaseRestore.IsBusy)
                    return;

                //Empty path check
                if (txtDatabaseChosenPath.Text == string.Empty)
                {
                    // Only an exact empty string is rejected; a path of spaces passes this check.
                    UtilsDesktopApp.ShowMessage("Please choose a path in order to restore.",
                      Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnBrowse.Focus();
                    return;
                }
                //Database file check in the specified path
                if (File.Exists(txtDatabaseChosenPath.Text + "\\PBDB.db"))
                {
                    // The file name is appended to the folder path, so "C:\Backups" is checked as
                    // "C:\Backups\PBDB.db". Answering Yes deletes that file before the restore
                    // starts.
                    if (UtilsDesktopApp.ShowMessage("There is a database file in the selected path, do you want to overwrite it?",
                        Project.Project_Name, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        // Declining leaves the button enabled and starts no worker.
                        return;
                    }

                    //Delete 
                    File.Delete(txtDatabaseChosenPath.Text + "\\PBDB.db");
                }

                //Disable the button until the restore completes
                btnDatabaseRestore.Enabled = false;

                //Show Progress Bar
                progressPanelPb.Visible = true;

                //Execute Background Worker
                _bwDatabaseRestore.RunWorkerAsync();
            };
            #endregion
        }

        #region Background Workers
        /// <summary>
        /// Runs on the UI thread after DoWork returns, so controls can be touched here.
        /// </summary>
        private void DatabaseRestoreCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //Close Progress Bar
            progressPanelPb.Visible = false;

            //Check if operation is succeeded
            if (IsSuccessOperation)
            {
                UtilsDesktopApp.ShowMessage(Message,
                      Project.Project_Name);
            }
            else
            {
                UtilsDesktopApp.ShowMessage(Message,
                      Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //Enable the button
            btnDatabaseRestore.Enabled = true;

        }

        private void DatabaseBackupCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //Close Progress Bar
            progressPanelPb.Visible = false;

            //Check if operation is succeeded
            if (IsSuccessOperation)
            {
                UtilsDesktopApp.ShowMessage(Message,
                      Project.Project_Name);
                // After a successful backup, focus moves to Browse, ready to choose a restore
                // folder.
                btnBrowse.Focus();
            }
            else
            {
                UtilsDesktopApp.ShowMessage(Message,
                      Project.Project_Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //Enable the button
            btnBackupAppDatabse.Enabled = true;

        }
        #endregion
        /// <summary>
        ///  Get an instance of this form
        /// </summary>
        /// <param name="parentContainer">The Parent Container</param>
        /// <returns>An instance of BackupRestoreView</returns>
        public static BackupRestoreView GetInstance(Form parentContainer)
        {
            // A closed form is disposed, so a new one is created on the next request.
            if (_instance == null || _instance.IsDisposed)
            {
                // Hosted borderless inside the parent MDI container and docked to fill it.
                _instance = new BackupRestoreView
                {
                    MdiParent = parentContainer,
                    FormBorderStyle = FormBorderStyle.None,
                    Dock = DockStyle.Fill
                };
            }
            else
            {
                // Bring the form to the front if it's already open
                if (_instance.WindowState == FormWindowState.Minimized)
                    _instance.WindowState = FormWindowState.Normal;

                // Reuses the open instance instead of creating a second one.
                _instance.BringToFront();
            }
            return _instance;
        }
        #endregion
    }
}
