/*
 * Builds one selectable card for a virtual machine, showing its name, address, credentials and
 * agent choices. The constructor fills in the name and address, shows a warning when the guest is
 * not Windows, and hooks clicks on the main panel. A panel click and Select both set IsSelected
 * and then call SelectingEffect, which enables or disables the inputs and recolours the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MideVio.Views.UserControls.Source.VMAgent
{
    public partial class UcSourceVMAgentCard : UserControl
    {
        #region Var
        /// <summary>
        /// SelectingEffect reads this later to pick the selected background colour.
        /// </summary>
        bool _isWindows;

        /// <summary>
        /// Starts true, but the controls only follow it once SelectingEffect runs through Select or
        /// a panel click; until then the designer's disabled look stays.
        /// </summary>
        public bool IsSelected = true;
        /// <summary>
        /// txtAdress_Enter compares the address box against this text to clear it.
        /// </summary>
        string messageCantFindIp = "vmtools not find";

        #endregion 
        #region function

        public UcSourceVMAgentCard(string vmIp, string vmName, bool IsWindows)
        {
            _isWindows = IsWindows;
            InitializeComponent();

            if (vmName != null)
            {
                lblVMName.Text = vmName;
                lblVMName.ToolTip = lblVMName.Text;
            }

            // A null or empty IP falls back to the placeholder, and the box stays disabled either
            // way until the card is selected.
            if (vmIp != null && !vmIp.Equals(string.Empty))
            {
                txtAdress.Text = vmIp;
                txtAdress.Enabled = false;
            }
            else 
            {
                txtAdress.Text = messageCantFindIp;
            }

            if (IsWindows)
            {
                lblIsNotWindows.Visible = false;
                pBIsNotWindows.Visible = false;
            }
            else
            {
                lblIsNotWindows.Visible = true;
                pBIsNotWindows.Visible = true;
            }

            pnlMain.Click += SelectEvent;
        }

        /// <summary>
        /// Each panel click flips the state, so two clicks restore the earlier one.
        /// </summary>
        void SelectEvent(object sender, EventArgs e)
        {
            IsSelected = !IsSelected;

            SelectingEffect();
        }

        /// <summary>
        /// Calling this with no argument deselects the card.
        /// </summary>
        public void Select(bool select = false)
        {
            IsSelected = select;
            SelectingEffect();
        }

        void SelectingEffect()
        {
            picSelected.Visible = IsSelected;

            // Selected Windows guests get a pink tint and others a yellow one, while unselected
            // cards share one colour.
            if (IsSelected)
            {
                if (_isWindows)
                {
                    pnlMain.BackColor = Color.FromArgb(249, 239, 249);
                }
                else
                {
                    pnlMain.BackColor = Color.FromArgb(255, 255, 200);
                }
                labelPb1.Enabled = true;
                labelPb2.Enabled = true;
                labelPb3.Enabled = true;

                txtAdress.Enabled = true;
                txtUsername.Enabled = true;
                ucPassword.Enabled = true;
                chbPbAgentFile.Enabled = true;
                chPbAgentSQL.Enabled = true;
                chbPbAgentDocker.Enabled = true;
                bPbCopyToAll.Visible = true;
            }
            else
            {
                pnlMain.BackColor = Color.FromArgb(241, 249, 249);
                labelPb1.Enabled = false;
                labelPb2.Enabled = false;
                labelPb3.Enabled = false;

                txtAdress.Enabled = false;
                txtUsername.Enabled = false;
                ucPassword.Enabled = false;
                chbPbAgentFile.Enabled = false;
                chPbAgentSQL.Enabled = false;
                chbPbAgentDocker.Enabled = false;
                bPbCopyToAll.Visible = false;
            }
        }

        private void txtAdress_Enter(object sender, EventArgs e)
        {
            // Only an exact placeholder match is cleared, so a typed address survives re-entry.
            if (txtAdress.Text == messageCantFindIp)
            {
                txtAdress.Clear();
            }
        }

        #endregion
    }
}
