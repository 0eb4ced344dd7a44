/*
 * Lets the user choose where a created key goes: email, a local folder, or the app database. The
 * constructor builds the designer layout, marks the email label as required, and then wires
 * handlers that enable or disable each destination's inputs when its checkbox changes.
 */
using PB_Components;

namespace MideVio.Views.UserControls.CreateKey
{
    public partial class UcCreateKey : UserControl
    {
        public UcCreateKey()
        {
            InitializeComponent();
            lblEmailAddress.SetRequiredLabel(true);
            InitializeEventHandlers();
        }

        private void InitializeEventHandlers()
        {
            chkSendToEmail.CheckedChanged += (_, _) =>
            {
                lblEmailAddress.Enabled = chkSendToEmail.Checked;
                txtEmailAddress.Enabled = chkSendToEmail.Checked;
                if (chkSendToEmail.Checked)
                {
                    txtEmailAddress.Focus();
                }
            };

            // The designer starts the path label, text box and Browse button disabled, matching
            // this unchecked box, so this handler keeps them in step.
            chkSaveToSystem.CheckedChanged += (_, _) =>
            {
                lblSystemLocalPath.Enabled = chkSaveToSystem.Checked;
                txtSystemLocalPath.Enabled = chkSaveToSystem.Checked;
                btnBrowse.Enabled = chkSaveToSystem.Checked;
                lblSystemLocalPath.SetRequiredLabel(chkSaveToSystem.Checked);
                if (chkSaveToSystem.Checked)
                {
                    btnBrowse.Focus();
                }
            };

            btnBrowse.Click += (c, d) =>
            {
                using var folderDialog = new FolderBrowserDialog();
                folderDialog.ShowNewFolderButton = true;
                // Cancelling the dialog leaves any earlier path in the text box unchanged.
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    txtSystemLocalPath.Text = folderDialog.SelectedPath;
                }
            };
        }
    }
}
