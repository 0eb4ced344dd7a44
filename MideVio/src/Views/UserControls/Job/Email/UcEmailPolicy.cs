/*
 * Shows the email job's policy options: retry attempts, verification and encryption. On Load it
 * shows a progress panel and starts a background worker that asks the setting repository whether
 * crypto key generation is on. The worker's completion handler reads the shared flag the worker
 * set, then enables or disables the encryption panel and picks its description text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using PB_Components;
using MideVio.Models.DTO.Service;
using MideVio.Models.Settings;
using MideVio.Presenters.Common;
using EltaZa.Logging.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Views.UserControls.Job.Email;

public class UcEmailPolicy : UserControl
{
    private readonly BackgroundWorker _bwCheckGeneratedKey;
    private readonly ISettingRepository _settingRepository;
    /// <summary>
    /// Written inside the worker and read by the completion handler. It stays false when the
    /// service returns null or the call fails, which leaves the encryption panel disabled.
    /// </summary>
    private bool _isGeneratedKey;
    private IContainer components;
    private PanelPb pnlEncrypted;
    public CheckBoxPb chbEncryption;
    private LabelPb lblDescriptionEncrpted;
    public CheckBoxPb chbIsVerifying;
    public CheckBoxPb chbRetryAttempts;
    private ProgressPanelPb progressPanelPb;
    public NumberPickerPb npRetryAttempts1;

    public UcEmailPolicy(
        ISettingRepository settingRepository
    )
    {
        _settingRepository = settingRepository;
        _bwCheckGeneratedKey = new BackgroundWorker();
        InitializeComponent();
        // Handlers are wired after InitializeComponent because they touch designer-created
        // controls that are null before it runs.
        InitializeEventHandler();
    }

    private void InitializeEventHandler()
    {
        _bwCheckGeneratedKey.DoWork += (_, _) => { CheckGeneratedKey(); };
        _bwCheckGeneratedKey.RunWorkerCompleted += CheckGeneratedKeyCompleted;

        Load += (_, _) =>
        {
            progressPanelPb.Visible = true;
            _bwCheckGeneratedKey.RunWorkerAsync();
        };

        chbRetryAttempts.CheckedChanged += (_, _) =>
        {
            npRetryAttempts1.Enabled = chbRetryAttempts.Checked;
        };
    }

    private void CheckGeneratedKey()
    {
        // The async repository call is wrapped in Task.Run and waited on, so DoWork returns only
        // after the flag is final. Both catches log and swallow, so no error reaches the worker.
        Task.Run(async () =>
        {
            try
            {
                GetServiceInfoDto result = await _settingRepository.GetBackupServiceInfoAsync();
                if (result != null) _isGeneratedKey = result.IsGenerateCrypto;
            }
            catch (PbException e)
            {
                Logger.Log(LogType.Error, $"Message:{e.Message}\n{e.Details}", "697c14af-22f8-42d1-8e3e-65e26df90687");
            }
            catch (Exception e)
            {
                Logger.Log(LogType.Error,
                    $"Message:{e.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}",
                    "697c14af-22f8-42d1-8e3e-65e26df90687");
            }
        }).GetAwaiter().GetResult();
    }

    private void CheckGeneratedKeyCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        pnlEncrypted.Enabled = _isGeneratedKey;
        lblDescriptionEncrpted.Text = _isGeneratedKey
            ? "If selected, all files will be encrypted before sending to the destination server"
            : "To encrypt your backup, you need to enable the private key from the setting section";
        progressPanelPb.Visible = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new Container();
        pnlEncrypted = new PanelPb(components);
        progressPanelPb = new ProgressPanelPb(components);
        chbEncryption = new CheckBoxPb(components);
        lblDescriptionEncrpted = new LabelPb(components);
        chbIsVerifying = new CheckBoxPb(components);
        chbRetryAttempts = new CheckBoxPb(components);
        npRetryAttempts1 = new NumberPickerPb(components);
        pnlEncrypted.SuspendLayout();
        ((ISupportInitialize)npRetryAttempts1.Properties).BeginInit();
        SuspendLayout();
        // 
        // pnlEncrypted
        // 
        pnlEncrypted.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        pnlEncrypted.BackColor = Color.FromArgb(252, 242, 232);
        pnlEncrypted.BorderColor = Color.FromArgb(93, 151, 147);
        pnlEncrypted.BorderColorBlue = 147;
        pnlEncrypted.BorderColorGreen = 151;
        pnlEncrypted.BorderColorRed = 93;
        pnlEncrypted.Controls.Add(progressPanelPb);
        pnlEncrypted.Controls.Add(chbEncryption);
        pnlEncrypted.Controls.Add(lblDescriptionEncrpted);
        pnlEncrypted.Location = new Point(3, 158);
        pnlEncrypted.Name = "pnlEncrypted";
        pnlEncrypted.Size = new Size(1098, 102);
        pnlEncrypted.TabIndex = 68;
        // 
        // progressPanelPb
        // 
        progressPanelPb.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        progressPanelPb.Appearance.BackColor = Color.Transparent;
        progressPanelPb.Appearance.Options.UseBackColor = true;
        progressPanelPb.AppearanceCaption.Font = new Font(Project.Project_Font, 8f);
        progressPanelPb.AppearanceCaption.Options.UseFont = true;
        progressPanelPb.AppearanceDescription.Font = new Font(Project.Project_Font, 7.5f);
        progressPanelPb.AppearanceDescription.Options.UseFont = true;
        progressPanelPb.AutoHeight = true;
        progressPanelPb.AutoWidth = true;
        progressPanelPb.ContentAlignment = ContentAlignment.MiddleCenter;
        progressPanelPb.Location = new Point(874, 19);
        progressPanelPb.Margin = new Padding(2, 2, 2, 2);
        progressPanelPb.Name = "progressPanelPb";
        progressPanelPb.Size = new Size(199, 68);
        progressPanelPb.TabIndex = 30;
        progressPanelPb.Text = "progressPanelPb1";
        progressPanelPb.Visible = false;
        // 
        // chbEncryption
        // 
        chbEncryption.BackColor = Color.Transparent;
        chbEncryption.FlatStyle = FlatStyle.Flat;
        chbEncryption.Font = new Font(Project.Project_Font, 8.5f);
        chbEncryption.ForeColor = Color.FromArgb(60, 98, 95);
        chbEncryption.Location = new Point(10, 11);
        chbEncryption.Margin = new Padding(6, 6, 6, 6);
        chbEncryption.Name = "chbEncryption";
        chbEncryption.Padding = new Padding(5, 5, 5, 5);
        chbEncryption.Size = new Size(403, 50);
        chbEncryption.TabIndex = 5;
        chbEncryption.Text = "Encrypted";
        chbEncryption.UseVisualStyleBackColor = false;
        // 
        // lblDescriptionEncrpted
        // 
        lblDescriptionEncrpted.Appearance.ForeColor = Color.FromArgb(233, 125, 25);
        lblDescriptionEncrpted.Appearance.Options.UseForeColor = true;
        lblDescriptionEncrpted.Enabled = false;
        lblDescriptionEncrpted.Location = new Point(37, 62);
        lblDescriptionEncrpted.Margin = new Padding(6, 6, 6, 6);
        lblDescriptionEncrpted.Name = "lblDescriptionEncrpted";
        lblDescriptionEncrpted.Size = new Size(791, 25);
        lblDescriptionEncrpted.TabIndex = 12;
        lblDescriptionEncrpted.Text = "To encrypt your backup, you need to enable the private key from the setting section";
        // 
        // chbIsVerifying
        // 
        chbIsVerifying.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        chbIsVerifying.AutoSize = true;
        chbIsVerifying.BackColor = Color.Transparent;
        chbIsVerifying.FlatStyle = FlatStyle.Flat;
        chbIsVerifying.Font = new Font(Project.Project_Font, 8.5f);
        chbIsVerifying.ForeColor = Color.FromArgb(60, 98, 95);
        chbIsVerifying.Location = new Point(294, 3);
        chbIsVerifying.Margin = new Padding(6, 6, 6, 6);
        chbIsVerifying.Name = "chbIsVerifying";
        chbIsVerifying.Padding = new Padding(20, 21, 20, 21);
        chbIsVerifying.Size = new Size(197, 75);
        chbIsVerifying.TabIndex = 66;
        chbIsVerifying.Text = "Is Verifiyng";
        chbIsVerifying.UseVisualStyleBackColor = false;
        // 
        // chbRetryAttempts
        // 
        chbRetryAttempts.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        chbRetryAttempts.AutoSize = true;
        chbRetryAttempts.BackColor = Color.Transparent;
        chbRetryAttempts.Checked = true;
        chbRetryAttempts.CheckState = CheckState.Checked;
        chbRetryAttempts.FlatStyle = FlatStyle.Flat;
        chbRetryAttempts.Font = new Font(Project.Project_Font, 8.5f);
        chbRetryAttempts.ForeColor = Color.FromArgb(60, 98, 95);
        chbRetryAttempts.Location = new Point(16, 3);
        chbRetryAttempts.Margin = new Padding(6, 6, 6, 6);
        chbRetryAttempts.Name = "chbRetryAttempts";
        chbRetryAttempts.Padding = new Padding(20, 21, 20, 21);
        chbRetryAttempts.Size = new Size(235, 75);
        chbRetryAttempts.TabIndex = 65;
        chbRetryAttempts.Text = "Retry Attempts";
        chbRetryAttempts.UseVisualStyleBackColor = false;
        // 
        // npRetryAttempts1
        // 
        npRetryAttempts1.EditValue = 3m;
        npRetryAttempts1.IsLimitation = false;
        npRetryAttempts1.Location = new Point(34, 94);
        npRetryAttempts1.Margin = new Padding(6, 6, 6, 6);
        npRetryAttempts1.Name = "npRetryAttempts1";
        npRetryAttempts1.Properties.Appearance.Font = new Font(Project.Project_Font, 10f, FontStyle.Bold);
        npRetryAttempts1.Properties.Appearance.Options.UseFont = true;
        npRetryAttempts1.Properties.Buttons.AddRange(new[]
        {
            new EditorButton(ButtonPredefines.Combo)
        });
        npRetryAttempts1.Properties.MaskSettings.Set("mask", "d");
        npRetryAttempts1.Properties.MaxValue = 5m;
        npRetryAttempts1.Properties.MinValue = 1m;
        npRetryAttempts1.Size = new Size(110, 46);
        npRetryAttempts1.TabIndex = 67;
        // 
        // UcEmailPolicy
        // 
        AutoScaleDimensions = new SizeF(13f, 32f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        Controls.Add(npRetryAttempts1);
        Controls.Add(pnlEncrypted);
        Controls.Add(chbIsVerifying);
        Controls.Add(chbRetryAttempts);
        Margin = new Padding(5, 5, 5, 5);
        Name = "UcDevicePolicy";
        Size = new Size(1115, 280);
        pnlEncrypted.ResumeLayout(false);
        pnlEncrypted.PerformLayout();
        ((ISupportInitialize)npRetryAttempts1.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
