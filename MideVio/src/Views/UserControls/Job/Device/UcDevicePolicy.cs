/*
 * Loads the backup service settings off the UI thread and uses them to unlock or keep locked the
 * encryption option among the job's device policy controls. On Load, the progress panel is shown
 * and the worker runs CheckGeneratedKey, which stores the service's crypto-key flag in
 * _isGeneratedKey. The completion handler then reads that flag to enable the encryption panel,
 * choose its description text and hide the progress panel.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MideVio.Presenters.Common;
using EltaZa.Logging.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using MideVio.Models.Settings;
using MideVio.Models.DTO.Service;

namespace MideVio.Views.UserControls.Job.Device
{
    public partial class UcDevicePolicy : UserControl
    {
        // class variables
        private readonly BackgroundWorker _bwCheckGeneratedKey;
        private readonly ISettingRepository _settingRepository;
        /// <summary>
        /// Written by the worker and read by the completion handler. It stays false if the service
        /// call fails or returns null, which leaves encryption disabled.
        /// </summary>
        private bool _isGeneratedKey;
        // constructors
        public UcDevicePolicy(ISettingRepository settingRepository)
        {
            _settingRepository = settingRepository;
            _bwCheckGeneratedKey = new BackgroundWorker();
            InitializeComponent();
            InitializeEventHandler();
        }

        private void InitializeEventHandler()
        {

            //bw
            _bwCheckGeneratedKey.DoWork += new DoWorkEventHandler((_, _) => CheckGeneratedKey());
            _bwCheckGeneratedKey.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CheckGeneratedKeyCompleted);

            // events
            Load += new EventHandler((_, _) =>
            {
                progressPanelPb.Visible = true;
                _bwCheckGeneratedKey.RunWorkerAsync();
            });

            chbRetryAttempts.CheckedChanged += new EventHandler((_,_)=>
            {
                // The designer starts the checkbox checked, so the picker is enabled until the
                // user unchecks it.
                npRetryAttempts1.Enabled = chbRetryAttempts.Checked;
            });
        }

        private void CheckGeneratedKey()
        {
            // Blocking on the task keeps DoWork running until the response is stored, so
            // RunWorkerCompleted never reads the flag early. Errors are caught and logged here, so
            // the worker still completes normally.
            Task.Run(async () =>
            {
                //get info
                //get service info
                try
                {
                    GetServiceInfoDto response = await _settingRepository.GetBackupServiceInfoAsync();
                    if (response != null)
                    {
                        _isGeneratedKey = response.IsGenerateCrypto;
                    }

                }
                catch (PbException exception)
                {
                    Logger.Log(LogType.Error, $"Message:{exception.Message}\n{exception.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
                catch (Exception exception)
                {
                    Logger.Log(LogType.Error,
                       $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(CheckGeneratedKey))}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }

            }).GetAwaiter().GetResult();
        }

        private void CheckGeneratedKeyCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork returns, so the flag already holds the service's answer or its
            // false default.
            pnlEncrypted.Enabled = _isGeneratedKey;
            lblDescriptionEncrpted.Text = (_isGeneratedKey) ? "If selected, all files will be encrypted before sending to the destination server" : "To encrypt your backup, you need to enable the private key from the setting section";
            progressPanelPb.Visible = false;
        }

    }
}
