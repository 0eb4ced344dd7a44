/*
 * Lets the user pick which MS SQL databases of a source to back up, and set retry, verification,
 * compression and encryption options. When the control loads, one BackgroundWorker reads the
 * backup service info to decide whether the encryption panel is enabled. ListDatabase starts a
 * second worker that loads the source, fetches its databases and checks whether the engine is an
 * Express edition. That worker's completion handler fills the checked list, pre-checking the names
 * found in a '།'-separated string. GetListOfSelectedDatabases builds the same kind of string from
 * the checked items. The workers write instance fields on background threads, and their completion
 * handlers read those fields back on the thread that started them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using PB_Components;
using MideVio.Models.Job;
using MideVio.Models.Settings;
using MideVio.Models.Source;
using MideVio.Presenters.Common;
using EltaZa.Logging.Enums;
using DevExpress.XtraEditors;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using SelbeRio.Backup.Models;
using System.Linq;
using DevExpress.XtraWaitForm;
using System.Threading.Tasks;

namespace MideVio.Views.UserControls.Job.Database.MsSql
{
    public class UcMsSqlDatabasePolicy : UserControl
    {
        /// <summary>
        /// The workers are created before InitializeEventHandler so that it can subscribe to them;
        /// InitializeComponent must run first because the handlers use the designer controls.
        /// </summary>
        public UcMsSqlDatabasePolicy(ISettingRepository settingRepository, IJobModel jobModel, ISourceRepository sourceRepository)
        {
            _settingRepository = settingRepository;
            _jobModel = jobModel;
            _sourceRepository = sourceRepository;
            _bwCheckGeneratedKey = new BackgroundWorker();
            _bwGetListDatabase = new BackgroundWorker();
            InitializeComponent();
            InitializeEventHandler();
        }

        #region Field

        private readonly ISettingRepository _settingRepository;
        private readonly IJobModel _jobModel;
        private readonly ISourceRepository _sourceRepository;
        
        private readonly BackgroundWorker _bwCheckGeneratedKey;
        private readonly BackgroundWorker _bwGetListDatabase;
        
        /// <summary>
        /// Written by CheckGeneratedKey off the UI thread and read in CheckGeneratedKeyCompleted;
        /// stays false if the service info is null or the lookup throws.
        /// </summary>
        private bool _isGeneratedKey;
        /// <summary>
        /// Set by ListDatabase, with 0 standing in for a null id, and read by the listing worker.
        /// </summary>
        private int _sourceId;
        /// <summary>
        /// Updated only when both listing calls succeed, so a failed listing leaves the previous
        /// value in place for the compression check.
        /// </summary>
        private bool _isExpressEditionEngine;
        /// <summary>
        /// Saved selection in the '།'-terminated format produced by GetListOfSelectedDatabases;
        /// never null once ListDatabase has run.
        /// </summary>
        private string _listOfSelectDatabase;
        /// <summary>
        /// Set when ListDatabase is called while a listing is still running, and consumed by
        /// GetListDatabaseCompleted.
        /// </summary>
        private bool _isListDatabasePending;
        
        /// <summary>
        /// Replaced as a whole by the listing worker rather than edited in place.
        /// </summary>
        private List<MssqlBackupDetails> _listDatabase = new List<MssqlBackupDetails>();
        
        #endregion

        #region Event

        private void InitializeEventHandler()
        {
            // CheckGeneratedKey blocks the worker thread until its async lookup ends, so the
            // completed handler sees the final flag.
            _bwCheckGeneratedKey.DoWork += (_,_) => CheckGeneratedKey();
            _bwCheckGeneratedKey.RunWorkerCompleted += CheckGeneratedKeyCompleted;

            // The progress panel shown here is hidden again in CheckGeneratedKeyCompleted.
            Load += (_, _) =>
            {
                progressPanelPb.Visible = true;
                _bwCheckGeneratedKey.RunWorkerAsync();
            };
            
            chbRetryAttempts.CheckedChanged += (_, _) =>
            {
                npRetryAttempts1.Enabled = chbRetryAttempts.Checked;
            };
            
            // Setting Checked to false below raises this event again, but that second pass returns
            // at the Checked test, so the warning appears once.
            chbCompress.CheckStateChanged += (_, _) =>
            {
                if (!_isExpressEditionEngine)
                {
                    return;
                }
                
                if (!chbCompress.Checked)
                {
                    return;
                }
                
                UtilsDesktopApp.ShowMessage("Compression is not possible for Express engines.",
                    "SyvoLor Desktop",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
                
                chbCompress.Checked = false;
            };

            _bwGetListDatabase.DoWork += (_, _) =>
            {
                // Blocks the worker thread until the async calls finish, so
                // GetListDatabaseCompleted runs only after the fields below are set. Errors are
                // logged here, so the worker always completes normally and _listDatabase stays
                // empty.
                Task.Run(async () =>
                {
                    _listDatabase = new List<MssqlBackupDetails>();
                    
                    try
                    {
                        var source = await _sourceRepository.GetByValueAsync(_sourceId);

                        // The two flags come from the username: null gives (true, false), and
                        // non-null gives (false, true). The password is fetched again for each
                        // call.
                        _listDatabase = await _jobModel.GetListMssSqlDatabase(source.Address,
                            source.Username == null,
                            source.Username != null,
                            source.Username,
                            await source.GetPassword());

                        _isExpressEditionEngine = await _jobModel.IsExpressEditionEngine(source.Address,
                            source.Username == null,
                            source.Username != null,
                            source.Username,
                            await source.GetPassword());
                    }
                    catch (PbException ex)
                    {
                        Logger.Log(LogType.Error,
                            "Message:" + ex.Message + "\n" + ex.Details,
                            "697c14af-22f8-42d1-8e3e-65e26df90687");
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(LogType.Error,
                            $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(InitializeEventHandler))}",
                            "697c14af-22f8-42d1-8e3e-65e26df90687");
                    }
                }).GetAwaiter().GetResult();
            };
            
            _bwGetListDatabase.RunWorkerCompleted += GetListDatabaseCompleted;
        }
        
        #endregion
        
        #region Method
        
        /// <summary>
        /// Entry point for callers: records the source and the saved selection, then starts or
        /// queues a listing.
        /// </summary>
        public void ListDatabase(int? sourceId,string listOfSelectDatabase = null)
        {
            _sourceId = sourceId ?? 0;
            _listOfSelectDatabase = listOfSelectDatabase ?? string.Empty;
            progressPanelPb.Visible = true;
            // BackgroundWorker throws if RunWorkerAsync is called while it is still busy, so a
            // second call is deferred and run once the previous listing completes.
            if (_bwGetListDatabase.IsBusy)
            {
                _isListDatabasePending = true;
                return;
            }
            
            _bwGetListDatabase.RunWorkerAsync();
        }
        
        private void GetListDatabaseCompleted(object sender,RunWorkerCompletedEventArgs e)
        {
            // The results just produced are discarded, and the worker reruns with the latest
            // source id and selection, so only the newest request fills the list.
            if (_isListDatabasePending)
            {
                _isListDatabasePending = false;
                _bwGetListDatabase.RunWorkerAsync();
                return;
            }
            
            // Each saved name ends with '།', so the last element is empty. An entry is checked
            // when a saved name equals its name, with or without the trailing space kept by
            // GetListOfSelectedDatabases.
            var listSelectedDatabase = _listOfSelectDatabase.Split('།');
            
            progressPanelPb.Visible = false;
            chlbDatabases.Items.Clear();
            
            // Iterates over a copy of the list that the worker filled.
            foreach (var database in _listDatabase.ToList())
            {
                // An access message replaces the size when present; otherwise SizeMb 12.5 shows as
                // "12.5 MB" and 3 shows as "3 MB".
                var accessFlagMessage = !string.IsNullOrEmpty(database.VolumeAccessMessage)
                    ? database.VolumeAccessMessage
                    : $"{database.SizeMb:0.##} MB";
                
                // For example "Sales - 12.5 MB"; GetListOfSelectedDatabases later cuts this text
                // at its last '-'.
                var displayText = database.Name + " - " + accessFlagMessage;
                chlbDatabases.Items.Add(displayText, listSelectedDatabase.Any(p => p == database.Name + " " || p == database.Name));
            }
        }

        /// <summary>
        /// Runs on the key-check worker thread and waits for the async settings call, so the worker
        /// completes only after _isGeneratedKey is final.
        /// </summary>
        private void CheckGeneratedKey()
        {
            Task.Run(async () =>
            {
                try
                {
                    var serviceInfo = await _settingRepository.GetBackupServiceInfoAsync();
                    // A null result leaves _isGeneratedKey unchanged.
                    if (serviceInfo != null)
                    {
                        _isGeneratedKey = serviceInfo.IsGenerateCrypto;
                    }
                }
                catch (PbException ex)
                {
                    Logger.Log(LogType.Error,
                        "Message:" + ex.Message + "\n" + ex.Details,
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
                catch (Exception ex)
                {
                    Logger.Log(LogType.Error,
                        $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(CheckGeneratedKey))}",
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
            }).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Runs after CheckGeneratedKey; enables the encryption panel and picks the hint text from
        /// the flag.
        /// </summary>
        private void CheckGeneratedKeyCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            pnlEncrypted.Enabled = _isGeneratedKey;
            
            lblDescriptionEncrpted.Text = _isGeneratedKey
                ? "If selected, all files will be encrypted before sending to the destination server"
                : "To encrypt your backup, you need to enable the private key from the setting section";

            progressPanelPb.Visible = false;
        }
        
        /// <summary>
        /// Turns each checked display text back into a name by cutting at its last '-'. For example
        /// "Sales - 12.5 MB" becomes "Sales " and is appended as "Sales །", which is why
        /// GetListDatabaseCompleted also accepts a trailing space. With nothing checked the result
        /// is an empty string.
        /// </summary>
        public string GetListOfSelectedDatabases()
        {
            var listDatabaseName = new StringBuilder();
            foreach (var item in chlbDatabases.CheckedItems)
            {
                var name = item.ToString();
                var separatorIndex = name.LastIndexOf('-');
                name = separatorIndex == -1 ? name : name.Substring(0, separatorIndex);
                listDatabaseName.Append($"{name}།");
            }
            
            return listDatabaseName.ToString();
        }
        
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        public PB_Components.CheckedListBoxPb chlbDatabases;
        public PB_Components.CheckBoxPb chbRetryAttempts;
        public PB_Components.CheckBoxPb chbIsVerifying;
        private PB_Components.PanelPb pnlEncrypted;
        public PB_Components.CheckBoxPb chbEncryption;
        private PB_Components.LabelPb lblDescriptionEncrpted;
        public PB_Components.CheckBoxPb chbCompress;
        private PB_Components.ProgressPanelPb progressPanelPb;
        public PB_Components.NumberPickerPb npRetryAttempts1;

        /// <summary>
        /// Disposes the designer container, which owns the controls created with it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the retry picker starts at 3 within 1 to 9999, retry starts checked,
        /// and the progress panel sits inside the encryption panel, hidden by default.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            chlbDatabases = new PB_Components.CheckedListBoxPb(components);
            chbRetryAttempts = new PB_Components.CheckBoxPb(components);
            chbIsVerifying = new PB_Components.CheckBoxPb(components);
            pnlEncrypted = new PB_Components.PanelPb(components);
            progressPanelPb = new PB_Components.ProgressPanelPb(components);
            chbEncryption = new PB_Components.CheckBoxPb(components);
            lblDescriptionEncrpted = new PB_Components.LabelPb(components);
            chbCompress = new PB_Components.CheckBoxPb(components);
            npRetryAttempts1 = new PB_Components.NumberPickerPb(components);
            ((System.ComponentModel.ISupportInitialize)chlbDatabases).BeginInit();
            pnlEncrypted.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)npRetryAttempts1.Properties).BeginInit();
            SuspendLayout();
            // 
            // chlbDatabases
            // 
            chlbDatabases.CheckOnClick = true;
            chlbDatabases.Dock = System.Windows.Forms.DockStyle.Top;
            chlbDatabases.Location = new System.Drawing.Point(0, 0);
            chlbDatabases.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            chlbDatabases.Name = "chlbDatabases";
            chlbDatabases.SelectionMode = System.Windows.Forms.SelectionMode.None;
            chlbDatabases.Size = new System.Drawing.Size(1110, 267);
            chlbDatabases.TabIndex = 1;
            // 
            // chbRetryAttempts
            // 
            chbRetryAttempts.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            chbRetryAttempts.AutoSize = true;
            chbRetryAttempts.BackColor = System.Drawing.Color.Transparent;
            chbRetryAttempts.Checked = true;
            chbRetryAttempts.CheckState = System.Windows.Forms.CheckState.Checked;
            chbRetryAttempts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chbRetryAttempts.Font = new System.Drawing.Font(Project.Project_Font, 8.5f);
            chbRetryAttempts.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            chbRetryAttempts.Location = new System.Drawing.Point(20, 278);
            chbRetryAttempts.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            chbRetryAttempts.Name = "chbRetryAttempts";
            chbRetryAttempts.Padding = new System.Windows.Forms.Padding(20, 21, 20, 21);
            chbRetryAttempts.Size = new System.Drawing.Size(235, 75);
            chbRetryAttempts.TabIndex = 2;
            chbRetryAttempts.Text = "Retry Attempts";
            chbRetryAttempts.UseVisualStyleBackColor = false;
            // 
            // chbIsVerifying
            // 
            chbIsVerifying.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            chbIsVerifying.AutoSize = true;
            chbIsVerifying.BackColor = System.Drawing.Color.Transparent;
            chbIsVerifying.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chbIsVerifying.Font = new System.Drawing.Font(Project.Project_Font, 8.5f);
            chbIsVerifying.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            chbIsVerifying.Location = new System.Drawing.Point(297, 278);
            chbIsVerifying.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            chbIsVerifying.Name = "chbIsVerifying";
            chbIsVerifying.Padding = new System.Windows.Forms.Padding(20, 21, 20, 21);
            chbIsVerifying.Size = new System.Drawing.Size(197, 75);
            chbIsVerifying.TabIndex = 3;
            chbIsVerifying.Text = "Is Verifiyng";
            chbIsVerifying.UseVisualStyleBackColor = false;
            // 
            // pnlEncrypted
            // 
            pnlEncrypted.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlEncrypted.BackColor = System.Drawing.Color.FromArgb(252, 242, 232);
            pnlEncrypted.BorderColor = System.Drawing.Color.FromArgb(93, 151, 147);
            pnlEncrypted.BorderColorBlue = 147;
            pnlEncrypted.BorderColorGreen = 151;
            pnlEncrypted.BorderColorRed = 93;
            pnlEncrypted.Controls.Add(progressPanelPb);
            pnlEncrypted.Controls.Add(chbEncryption);
            pnlEncrypted.Controls.Add(lblDescriptionEncrpted);
            pnlEncrypted.Location = new System.Drawing.Point(6, 434);
            pnlEncrypted.Name = "pnlEncrypted";
            pnlEncrypted.Size = new System.Drawing.Size(1090, 102);
            pnlEncrypted.TabIndex = 11;
            // 
            // progressPanelPb
            // 
            progressPanelPb.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            progressPanelPb.Appearance.BackColor = System.Drawing.Color.Transparent;
            progressPanelPb.Appearance.Options.UseBackColor = true;
            progressPanelPb.AppearanceCaption.Font = new System.Drawing.Font(Project.Project_Font, 8f);
            progressPanelPb.AppearanceCaption.Options.UseFont = true;
            progressPanelPb.AppearanceDescription.Font = new System.Drawing.Font(Project.Project_Font, 7.5f);
            progressPanelPb.AppearanceDescription.Options.UseFont = true;
            progressPanelPb.AutoHeight = true;
            progressPanelPb.AutoWidth = true;
            progressPanelPb.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            progressPanelPb.Location = new System.Drawing.Point(873, 19);
            progressPanelPb.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new System.Drawing.Size(199, 68);
            progressPanelPb.TabIndex = 29;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // chbEncryption
            // 
            chbEncryption.BackColor = System.Drawing.Color.Transparent;
            chbEncryption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chbEncryption.Font = new System.Drawing.Font(Project.Project_Font, 8.5f);
            chbEncryption.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            chbEncryption.Location = new System.Drawing.Point(10, 11);
            chbEncryption.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            chbEncryption.Name = "chbEncryption";
            chbEncryption.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            chbEncryption.Size = new System.Drawing.Size(403, 50);
            chbEncryption.TabIndex = 5;
            chbEncryption.Text = "Encrypted";
            chbEncryption.UseVisualStyleBackColor = false;
            // 
            // lblDescriptionEncrpted
            // 
            lblDescriptionEncrpted.Appearance.ForeColor = System.Drawing.Color.FromArgb(233, 125, 25);
            lblDescriptionEncrpted.Appearance.Options.UseForeColor = true;
            lblDescriptionEncrpted.Enabled = false;
            lblDescriptionEncrpted.Location = new System.Drawing.Point(37, 62);
            lblDescriptionEncrpted.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            lblDescriptionEncrpted.Name = "lblDescriptionEncrpted";
            lblDescriptionEncrpted.Size = new System.Drawing.Size(791, 25);
            lblDescriptionEncrpted.TabIndex = 12;
            lblDescriptionEncrpted.Text = "To encrypt your backup, you need to enable the private key from the setting section";
            // 
            // chbCompress
            // 
            chbCompress.AutoSize = true;
            chbCompress.BackColor = System.Drawing.Color.Transparent;
            chbCompress.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chbCompress.Font = new System.Drawing.Font(Project.Project_Font, 8.5f);
            chbCompress.ForeColor = System.Drawing.Color.FromArgb(60, 98, 95);
            chbCompress.Location = new System.Drawing.Point(566, 278);
            chbCompress.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            chbCompress.Name = "chbCompress";
            chbCompress.Padding = new System.Windows.Forms.Padding(20, 21, 20, 21);
            chbCompress.Size = new System.Drawing.Size(310, 75);
            chbCompress.TabIndex = 64;
            chbCompress.Text = "Backup Compression";
            chbCompress.UseVisualStyleBackColor = false;
            // 
            // npRetryAttempts1
            // 
            npRetryAttempts1.EditValue = new decimal(new int[] { 3, 0, 0, 0 });
            npRetryAttempts1.IsLimitation = false;
            npRetryAttempts1.Location = new System.Drawing.Point(37, 370);
            npRetryAttempts1.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            npRetryAttempts1.Name = "npRetryAttempts1";
            npRetryAttempts1.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 10f, System.Drawing.FontStyle.Bold);
            npRetryAttempts1.Properties.Appearance.Options.UseFont = true;
            npRetryAttempts1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            npRetryAttempts1.Properties.MaskSettings.Set("mask", "d");
            npRetryAttempts1.Properties.MaxValue = new decimal(new int[] { 9999, 0, 0, 0 });
            npRetryAttempts1.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            npRetryAttempts1.Size = new System.Drawing.Size(110, 46);
            npRetryAttempts1.TabIndex = 6;
            // 
            // UcMsSqlDatabasePolicy
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13f, 32f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(npRetryAttempts1);
            Controls.Add(chbCompress);
            Controls.Add(pnlEncrypted);
            Controls.Add(chbIsVerifying);
            Controls.Add(chbRetryAttempts);
            Controls.Add(chlbDatabases);
            Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            Name = "UcMsSqlDatabasePolicy";
            Size = new System.Drawing.Size(1110, 550);
            ((System.ComponentModel.ISupportInitialize)chlbDatabases).EndInit();
            pnlEncrypted.ResumeLayout(false);
            pnlEncrypted.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)npRetryAttempts1.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
