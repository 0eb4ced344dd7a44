/*
 * Shows IP PBX backup policy options and enables the encryption panel only when a generated key is
 * found. The Load handler shows the progress panel and starts the background worker. The worker
 * reads backup service info from the setting repository into a shared flag, and the completed
 * handler reads that flag to set the panel and label. CheckIppbxType reports whether any checkbox
 * directly inside a given container is checked, other than the two exempt ones.
 */
using MideVio.Models.Settings;
using MideVio.Presenters.Common;
using EltaZa.Logging.Enums;
using SelbeRio.Common;
using PB_Components;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Task = System.Threading.Tasks.Task;

namespace MideVio.Views.UserControls.Job.Ippbx
{
    public partial class UcIppbxPolicy : UserControl
    {
        private readonly BackgroundWorker _bwCheckGeneratedKey;
        private readonly ISettingRepository _settingRepository;
        /// <summary>
        /// Stays false if info is null or the lookup throws, which leaves the encryption panel
        /// disabled.
        /// </summary>
        private bool _isGeneratedKey;

        public UcIppbxPolicy(ISettingRepository settingRepository)
        {

            _settingRepository = settingRepository;
            // Created before InitializeEventHandler runs so its events can be wired there.
            _bwCheckGeneratedKey = new BackgroundWorker();
            InitializeComponent();
            InitializeEventHandler();
        }

        private void InitializeEventHandler()
        {
            _bwCheckGeneratedKey.DoWork += (_, _) => CheckGeneratedKey();
            _bwCheckGeneratedKey.RunWorkerCompleted += CheckGeneratedKeyCompleted;

            Load += (_,e) =>
            {
                progressPanelPb.Visible = true;
                _bwCheckGeneratedKey.RunWorkerAsync();
            };

            // The designer starts the retry box checked, so the picker begins enabled.
            chbRetryAttempts.CheckedChanged += (_,e) => npRetryAttempts.Enabled = chbRetryAttempts.Checked;
        }

        private void CheckGeneratedKey()
        {
            // Blocks the worker thread until the async lookup ends, so the flag is set before
            // RunWorkerCompleted fires; exceptions are logged here, so e.Error stays null.
            Task.Run(async () =>
            {
                try
                {
                    var info = await _settingRepository.GetBackupServiceInfoAsync();
                    if (info != null)
                    {
                        _isGeneratedKey = info.IsGenerateCrypto;
                    }
                }
                catch (SelbeRio.Exceptions.PbException ex)
                {
                    Logger.Log(LogType.Error, $"Message:{ex.Message}\n{ex.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
                catch (Exception ex)
                {
                    Logger.Log(LogType.Error, $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}", "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
            }).GetAwaiter().GetResult();

        }

        private void CheckGeneratedKeyCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pnlEncrypted.Enabled = _isGeneratedKey;
            lblDescriptionEncrpted.Text = _isGeneratedKey ? "If selected, all files will be encrypted before sending to the destination server" : "To encrypt your backup, you need to enable the private key from the setting section";
            progressPanelPb.Visible = false;
        }

        public bool CheckIppbxType(Control panel)
        {
            var isMarked = false;
            // Checking only these two returns false.
            var exemptedCheckboxes = new System.Collections.Generic.HashSet<string> { chbIsVerifying.Name, chbRetryAttempts.Name };

            // Only direct children are scanned, so chbEncryption, which sits inside pnlEncrypted,
            // is not seen when this control is passed.
            foreach (Control control in panel.Controls)
            {
                if (control is CheckBoxPb checkBox && !exemptedCheckboxes.Contains(control.Name) && checkBox.Checked)
                    isMarked = true;

            }
            return isMarked;
        }
    }
}
