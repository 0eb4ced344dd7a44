/*
 * Collects where a newly generated key should go (an email address, a local path and the app
 * database) from the UcCreateKey control on the wizard's current page, and exposes those choices
 * through properties. Pressing Next validates the choices. It then runs the GenerateKey event on a
 * BackgroundWorker while a progress panel is shown. When the worker finishes, GenerateKeyCompleted
 * checks the IsSuccess flags of each checked option and either reports what failed or announces
 * success and moves the wizard on.
 */
using PB_Components;
using MideVio.Views.UserControls.CreateKey;
using MideVio.Views.WizardViews;
using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.XtraWizard;
using MideVio.Presenters.Common;

namespace MideVio.Views.CreateKeyWizard
{
    public class CreateKeyWizardView : BaseWizardView, ICreateKeyWizardView
	{
		private IContainer? components;

		public string To
		{
			get => _ucCreateKey.txtEmailAddress.Text;
			set => _ucCreateKey.txtEmailAddress.Text = value;
		}
		public bool IsSendEmail
		{
			get => _ucCreateKey.chkSendToEmail.Checked;
			set => _ucCreateKey.chkSendToEmail.Checked = value;
		}

		public string LocalPath
		{
			get => _ucCreateKey.txtSystemLocalPath.Text;
			set => _ucCreateKey.txtSystemLocalPath.Text = value;
		}
		public bool IsSaveToLocalPath
		{
			get => _ucCreateKey.chkSaveToSystem.Checked;
			set => _ucCreateKey.chkSaveToSystem.Checked = value;
		}

		public bool IsSaveToAppDatabase
		{
			get => _ucCreateKey.chkSaveToAppDatabase.Checked;
			set => _ucCreateKey.chkSaveToAppDatabase.Checked = value;
		}
		/// <summary>
		/// These flags are never set in this class; GenerateKeyCompleted reads them after the
		/// worker has finished, so GenerateKey handlers decide the outcome.
		/// </summary>
		public bool IsSuccessSendEmail { get; set; }
		public bool IsSuccessSaveToSystem { get; set; }
		public bool IsSuccessSaveToAppDatabase{ get; set; }
        public string? Message { get; set; }
		/// <summary>
		/// Raised from the worker's DoWork, so handlers run on a background thread rather than the
		/// UI thread.
		/// </summary>
		public event EventHandler? GenerateKey;

        private readonly BackgroundWorker _bwGenerateKey;
        public CreateKeyWizardView(List<WizardPagePb> pages, string textButtonInFinishStep) : base()
        {
            Pages = pages;
			TextButtonInFinishStep= textButtonInFinishStep;
			_bwGenerateKey = new BackgroundWorker();
			InitializeComponent();
			InitializeWizard();
			InitializeEventHandlers();

			ShowInTaskbar = false;
			ShowIcon = false;
			// Uses the first control of the page selected after InitializeWizard; otherwise a new
			// instance is used, which this code never adds to any page.
			if (WizardControl.Pages[WizardControl.SelectedPageIndex].Controls[0] is UcCreateKey ucCreateKey)
			{
				_ucCreateKey = ucCreateKey;
			}
			else
			{
				_ucCreateKey = new UcCreateKey();
			}
		}
        private readonly UcCreateKey _ucCreateKey;
		private void InitializeEventHandlers()
		{
            // The worker lives as long as the form and is disposed on close.
            Closed += delegate (object? _, EventArgs _)
            {
                _bwGenerateKey.Dispose();
            };

            _bwGenerateKey.DoWork += delegate (object? _, DoWorkEventArgs _)
            {
                  GenerateKey?.Invoke(this, EventArgs.Empty);
            };
            _bwGenerateKey.RunWorkerCompleted += GenerateKeyCompleted;
        }
        /// <summary>
        /// Adds one line per checked option whose flag is false. For example, with email and
        /// database checked and only IsSuccessSendEmail true, the text is "Not Save to app
        /// database\nTry again...".
        /// </summary>
        private void GenerateKeyCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
	        var message = new StringBuilder();
	        if (_ucCreateKey.chkSendToEmail.Checked)
	        {
		        if (!IsSuccessSendEmail)
		        {
			        message.Append("Not Send Email, Please check your email address\n");
		        }
	        }
	        if (_ucCreateKey.chkSaveToSystem.Checked)
	        {
		        if (!IsSuccessSaveToSystem)
		        {
                    message.Append("Not Save to system\n");
		        }
	        }
	        if (_ucCreateKey.chkSaveToAppDatabase.Checked)
	        {
		        if (!IsSuccessSaveToAppDatabase)
		        {
                    message.Append("Not Save to app database\n");
		        }
	        }
	        // On any failure the panel is hidden and Next re-enabled, leaving the wizard on this
	        // page so the user can retry.
	        if (message.Length > 0)
	        {
		        message.Append("Try again...");
				UtilsDesktopApp.ShowMessage(message.ToString(), "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		        _ucCreateKey.progressPanelPb.Visible = false;
		        NextButton.Enabled = true;
		        return;
	        }
            UtilsDesktopApp.ShowMessage("Creating and saving the key was done successfully", "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			_ucCreateKey.progressPanelPb.Visible = false;
			NextButton.Enabled = true;
			base.Next();
        }
        /// <summary>
        /// Checks run in order: at least one storage mode, then the trimmed email against the
        /// pattern, then a non-blank local path. The first failure sets ErrorMessage and hands off
        /// to base.Next.
        /// </summary>
        protected override void Next()
        {
			ErrorMessage = null;
            if (!_ucCreateKey.chkSendToEmail.Checked && !_ucCreateKey.chkSaveToSystem.Checked && !_ucCreateKey.chkSaveToAppDatabase.Checked)
            {
                ErrorMessage = "Select at least one of the key storage modes";
                base.Next();
                return;
            }
            if (_ucCreateKey.chkSendToEmail.Checked)
            {
                var isValid = Regex.IsMatch(_ucCreateKey.txtEmailAddress.Text.Trim(),@"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}$");
                if (!isValid)
                {
                    ErrorMessage = "Invalid email address.";
                    base.Next();
                    return;
                }
            }
            if (_ucCreateKey.chkSaveToSystem.Checked && _ucCreateKey.txtSystemLocalPath.Text.Trim() == string.Empty)
            {
                ErrorMessage = "System local path is required";
                base.Next();
                return;
            }

            // Calling RunWorkerAsync while the worker is busy throws InvalidOperationException, so
            // a repeat press is ignored.
            if (_bwGenerateKey.IsBusy) { return; }

            _ucCreateKey.progressPanelPb.Visible = true;
            // Stays disabled until GenerateKeyCompleted re-enables it.
            NextButton.Enabled = false;
            _bwGenerateKey.RunWorkerAsync();
        }
		/// <summary>
		/// Explicit interface member that forwards to the form's modal ShowDialog.
		/// </summary>
		void ICreateKeyWizardView.ShowDialog()
		{
			ShowDialog();
		}
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
		/// <summary>
		/// Styles both navigation buttons and sizes the form. WizardControl changes are wrapped in
		/// BeginInit/EndInit.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)WizardControl).BeginInit();
			SuspendLayout();
			// 
			// NextButton
			// 
			NextButton.Appearance.BackColor = Color.FromArgb(93, 151, 147);
			NextButton.Appearance.Font = new Font(Project.Project_Font, 8.5F);
			NextButton.Appearance.Options.UseBackColor = true;
			NextButton.Appearance.Options.UseFont = true;
			// 
			// BackButton
			// 
			BackButton.Appearance.BackColor = Color.FromArgb(93, 151, 147);
			BackButton.Appearance.Font = new Font(Project.Project_Font, 8.5F);
			BackButton.Appearance.Options.UseBackColor = true;
			BackButton.Appearance.Options.UseFont = true;
			// 
			// CreateKeyWizardView
			// 
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(650, 511);
			Name = "CreateKeyWizardView";
			((System.ComponentModel.ISupportInitialize)WizardControl).EndInit();
			ResumeLayout(false);
		}
    }
}
