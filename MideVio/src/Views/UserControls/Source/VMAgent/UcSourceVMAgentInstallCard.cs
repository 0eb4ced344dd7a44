/*
 * Shows the agent-install outcome for one VM on a card. The constructor fills in the name, and the
 * progress panel stays visible until Installd is called. Installd records the flag and sets the
 * message and status text, then InstalldEffect swaps the progress panel for the message label, an
 * icon and a tinted background.
 */
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Windows.Forms;

namespace MideVio.Views.UserControls.Source.VMAgent
{
    public partial class UcSourceVMAgentInstallCard : UserControl
    {
        public bool IsInstalld = false;
        public UcSourceVMAgentInstallCard(string vmName)
        {
            InitializeComponent();

            // A null name keeps the designer's placeholder text.
            if (vmName != null)
            {
                lblVMName.Text = vmName;
                lblVMName.ToolTip = lblVMName.Text;
            }            
        }

        public void Installd(bool? instald, string vmInstallMessage)
        {
            // A null instald counts as not installed.
            IsInstalld = instald.GetValueOrDefault();

            // The message branch depends only on whether vmInstallMessage is empty, not on
            // instald. A null message throws here.
            if (vmInstallMessage.Equals(string.Empty))
            {
                lblMessage.Text = "Message : Agent installed!";
                lblMessage.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F, System.Drawing.FontStyle.Regular);
                lblMessage.Cursor = Cursors.Default;
                pbLStatus.Text = "Success";
            }
            else
            {
                lblMessage.Text = "Message : Agent not installed!";
                lblMessage.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F, System.Drawing.FontStyle.Bold);
                lblMessage.Cursor = Cursors.Help;
                // The failure detail appears only as this tooltip, and the Help cursor hints at
                // it.
                lblMessage.ToolTip = vmInstallMessage;
                pbLStatus.Text = "Failed";
            }

            InstalldEffect();
        }

        private void InstalldEffect()
        {
            picInstalld.Visible = IsInstalld;
            if (IsInstalld)
            {                
                pnlMain.BackColor = System.Drawing.Color.FromArgb(241, 249, 249);
                picInstalld.Visible = true;
            }
            else
            {                
                pnlMain.BackColor = System.Drawing.Color.FromArgb(255, 200, 200);
                picNotInstalld.Visible = true;
            }            

            progressPanelPb1.Visible = false;
            lblMessage.Visible = true;
        }
    }
}
