/*
 * Lets the user set a file backup job's policy options, and enables the encryption section only
 * when the backup service reports a generated key. The constructor wires the event handlers after
 * the designer builds the controls. On Load, a progress panel appears and a BackgroundWorker
 * fetches the service info; the worker writes _isGeneratedKey, and the completion handler reads it
 * to set the encryption panel and its text. The other handlers keep the two scope radio buttons
 * opposite and enable each picker only while its checkbox is checked.
 */
using LogType = EltaZa.Logging.Enums.LogType;
using Logger = MideVio.Presenters.Common.Logger;
using IO = System.IO;
using Pb = EltaZa;
using Environment = System.Environment;
using ServiceProcess = System.ServiceProcess;
using System.ComponentModel;
using SelbeRio.Exceptions;
using SelbeRio.Common;
using MideVio.Models.DTO.Service;
using MideVio.Models.Settings;

namespace MideVio.Views.UserControls.Job.File
{
    public partial class UcJobPolicy : UserControl
    {
        public UcJobPolicy(ISettingRepository settingRepository)
        {
            _settingRepository = settingRepository;
            // The worker is created before InitializeEventHandlers subscribes to its events, and
            // as a readonly field it can only be assigned in a constructor.
            _bwCheckGeneratedKey = new BackgroundWorker();
            InitializeComponent();
            // Must follow InitializeComponent, since the handlers attach to controls that it
            // creates.
            InitializeEventHandlers();
        }

        private void InitializeEventHandlers()
        {
            _bwCheckGeneratedKey.DoWork += (_,_) => CheckGeneratedKey();
            _bwCheckGeneratedKey.RunWorkerCompleted += CheckGeneratedKeyCompleted;
            this.Load += (_,_) => { progressPanelPb.Visible = true; _bwCheckGeneratedKey.RunWorkerAsync(); };

            // Each radio button sets the other to its inverse; the echoed change writes back the
            // same value, so the pair settles without looping.
            rbJustSourceDirectory.CheckedChanged += (_,_) => rbAllDirectoryInSelectedSource.Checked = !rbJustSourceDirectory.Checked;
            rbAllDirectoryInSelectedSource.CheckedChanged += (_,_) => rbJustSourceDirectory.Checked = !rbAllDirectoryInSelectedSource.Checked;
            chbBackupObjectsModified.CheckedChanged += (_,_) => { npDaysAgo.Enabled = chbBackupObjectsModified.Checked; lblDaysAgo.Enabled = chbBackupObjectsModified.Checked; };
            chbDontBackupFilesLargerThan.CheckedChanged += (_,_) => { npMegabyte.Enabled = chbDontBackupFilesLargerThan.Checked; lblMb.Enabled = chbDontBackupFilesLargerThan.Checked; };
            chbRetryAttempts.CheckedChanged += (_,_) => npRetryAttempts.Enabled = chbRetryAttempts.Checked;
            chbBackupObjectsModifiedSince.CheckedChanged += (_,_) =>
            {
                lblDate.Enabled = chbBackupObjectsModifiedSince.Checked;
                lblTime.Enabled = chbBackupObjectsModifiedSince.Checked;
                dpBackupObjectsModifiedSince.Enabled = chbBackupObjectsModifiedSince.Checked;
                tpBackupObjectsModifiedSince.Enabled = chbBackupObjectsModifiedSince.Checked;
            };
        }

        private void CheckGeneratedKey()
        {
            // Blocks the worker thread until the async lookup ends, so RunWorkerCompleted reads
            // the final flag.
            Task.Run(async () => 
            {
                try
                {
                    GetServiceInfoDto config = await _settingRepository.GetBackupServiceInfoAsync();
                    
                    // A null config or any caught exception leaves the flag unchanged, false
                    // unless set earlier, so the encryption panel ends up disabled.
                    if (config != null) _isGeneratedKey = config.IsGenerateCrypto;
                }
                catch (PbException ex)
                {
                    Logger.Log(Pb.Logging.Enums.LogType.Error, "Message:" + ex.Message + "\n" + ex.Details, "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
                catch (Exception ex)
                {
                    Logger.Log(Pb.Logging.Enums.LogType.Error, $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {SelbeRio.Common.Utils.GetActualAsyncMethodName()}", "697c14af-22f8-42d1-8e3e-65e26df90687"); 
                }

            }).GetAwaiter().GetResult();
        }

        private void CheckGeneratedKeyCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            pnlEncrypted.Enabled = _isGeneratedKey;
            lblDescriptionEncrpted.Text = _isGeneratedKey ? "If selected, all files will be encrypted before sending to the destination server" : "To encrypt your backup, you need to enable the private key from the setting section";
            progressPanelPb.Visible = false;
        }
    }
}
