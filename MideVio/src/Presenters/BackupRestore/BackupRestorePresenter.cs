/*
 * Runs the backup and restore requested from the view and reports each outcome back through the
 * view's Message and IsSuccessOperation. The constructor subscribes to the view's two events and
 * then shows it. The view raises these events from background worker threads, so both handlers run
 * off the UI thread. Backup passes an internet check, a settings lookup and an API key check
 * before writing to the chosen path. Restore, on success, closes the known forms and exits the
 * application on the UI thread.
 */
using MideVio.Presenters.Common;
using MideVio.Views;
using SyvoLor_Lib.Business;
using SyvoLor_Lib.Business.BusinessInterfaces;
using SyvoLor_Lib.Common;
using SyvoLor_Lib.Common.Constants;
using MideVio.Views.LogView;
using MideVio.Views.BackupRestore;

namespace MideVio.Presenters.BackupRestore
{
    public class BackupRestorePresenter
    {
        #region Fields

        /// <summary>
        /// The only state; handlers write results here and the view reads them once its worker
        /// completes.
        /// </summary>
        private readonly IBackupRestoreView _backupRestoreView;

        #endregion

        #region  Dependency Injection

        public BackupRestorePresenter(IBackupRestoreView backupRestoreView)
        {
            _backupRestoreView = backupRestoreView;
            // Subscribing before Show ensures the handlers are attached before the user can press
            // a button.
            _backupRestoreView.DatabaseBackup += DatabaseBackup;
            _backupRestoreView.DatabaseRestore += DatabaseRestore;

            // Creating the presenter is what displays the view.
            _backupRestoreView.Show();
        }
        #endregion

        #region Methods

        #region Backup database
        /// <summary>
        /// Every failure branch sets IsSuccessOperation to false; only the result of BackupDatabase
        /// can report success.
        /// </summary>
        private void DatabaseBackup(object? sender, EventArgs e)
        {
            #region Database Backup
            try
            {
                //Check Internet Connection
                if (!UtilsDesktopApp.CheckInternetConnection())
                {
                    // Returns without a popup because the view's completion handler shows Message.
                    _backupRestoreView.Message = "No internet connection.";
                    _backupRestoreView.IsSuccessOperation = false;
                    return;
                }

                //Execute 
                ISettingValue settingValue = new SettingValues();
                // Reads the setting rows whose SettingKeyID matches ConfigurationKey.KeyId. If the
                // call succeeds with no rows, First throws, and the catch below reports
                // OperationError.
                var response = settingValue.GetSettingValuesByProperty("SettingKeyID", ConfigurationKey.KeyId);

                //Check Operation
                if (response.Success)
                {
                    //Get setting key id from setting values table
                    var settingKeyID = response.Value!.First().SettingKeyID;

                    // The API key is looked up by the SettingKeyID taken from the first matching
                    // row.
                    IGetSetting getSetting = new GetSettings();

                    //Execute 
                    var resultGetSetting = getSetting.GetAPIKeyBySettingKeyID(settingKeyID!);

                    //Check Operation
                    if (resultGetSetting.Success)
                    {
                        //Check API Key authenticate
                        if (APIKeyValidation.CheckAPIKeyAuthenticate(resultGetSetting.Value!))
                        {
                            // The backup goes to whatever folder path the text box holds, and it
                            // reuses the same settings object.
                            var resultBackupDatabase = settingValue.BackupDatabase(_backupRestoreView.DatabaseChosenPath);
                            _backupRestoreView.Message = resultBackupDatabase.Message;
                            _backupRestoreView.IsSuccessOperation = resultBackupDatabase.Success;
                        }
                        else
                        {
                            _backupRestoreView.Message = TextContainerDesktop.APIKeyNotValid;
                            _backupRestoreView.IsSuccessOperation = false;
                        }
                    }
                    else
                    {
                        _backupRestoreView.Message = resultGetSetting.Message;
                        _backupRestoreView.IsSuccessOperation = false;
                        // This branch shows its own error box in addition to the popup from the
                        // view's completion handler.
                        MessageBox.Show(_backupRestoreView.Message, UtilsDesktopApp.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // A failed settings lookup is reported as the configuration menu not yet being
                    // filled out.
                    _backupRestoreView.Message = TextContainerDesktop.FirstFillOutMenu;
                    _backupRestoreView.IsSuccessOperation = false;

                    MessageBox.Show(_backupRestoreView.Message, UtilsDesktopApp.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                //Show In Log
                UtilsDesktopApp.GetExceptionInformation(ex);

                // Any exception, including one from First above, is logged and replaced with
                // generic text.
                _backupRestoreView.Message = TextContainerDesktop.OperationError;
                _backupRestoreView.IsSuccessOperation = false;
            }
            #endregion
        }
        #endregion
        #region Restore database
        private void DatabaseRestore(object? sender, EventArgs e)
        {
            try
            {
                // The chosen path is passed unchanged; the view has already removed any existing
                // PBDB.db there if the user agreed.
                var response = DatabaseModel.RestoreDatabase(_backupRestoreView.DatabaseChosenPath);
                //Check Operation
                if (response.Success)
                {
                    //Close open views and exit
                    Action closeViews = () =>
                    {
                        // Forms are found by their Name in OpenForms, and the type pattern skips
                        // any that are not open.
                        if (System.Windows.Forms.Application.OpenForms["MainView"] is MainView mainView)
                            mainView.CloseView();
                        if (System.Windows.Forms.Application.OpenForms["LogView"] is LogView logView)
                            logView.CloseView();
                        if (System.Windows.Forms.Application.OpenForms["BackupRestoreView"] is BackupRestoreView backupRestoreView)
                            backupRestoreView.Close();
                        // Ends the application's message loop after the forms are closed.
                        Application.Exit();
                    };
                    // The first open form serves as the target for marshaling. Invoke runs
                    // closeViews synchronously on the UI thread because this handler runs on a
                    // worker thread. With no open forms, it runs directly.
                    var uiForm = System.Windows.Forms.Application.OpenForms.Count > 0 ? System.Windows.Forms.Application.OpenForms[0] : null;
                    if (uiForm != null && uiForm.InvokeRequired)
                        uiForm.Invoke(closeViews);
                    else
                        closeViews();
                }
                // Set after closeViews has run, whether the restore succeeded or failed.
                _backupRestoreView.Message = response.Message;
                _backupRestoreView.IsSuccessOperation = response.Success;


            }
            catch (Exception ex)
            {
                //Show In Log
                UtilsDesktopApp.GetExceptionInformation(ex);

                _backupRestoreView.Message = TextContainerDesktop.OperationError;
                _backupRestoreView.IsSuccessOperation = false;
            }

        }
        #endregion

        #endregion
    }
}
