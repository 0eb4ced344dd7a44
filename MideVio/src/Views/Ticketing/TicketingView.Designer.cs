using PB_Components;

namespace MideVio.Views.Ticketing;

partial class TicketingView
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        tBContactFullName = new TextBoxPb(components);
        labelPb1 = new LabelPb(components);
        cBFormTicket = new ComboBoxPb(components);
        cBAgency = new ComboBoxPb(components);
        tBTicketTitle = new TextBoxPb(components);
        labelPb2 = new LabelPb(components);
        tBMTicketMessage = new TextBoxMemoPb(components);
        labelPb3 = new LabelPb(components);
        bPSubmitTicket = new ButtonPb(components);
        progressPanelPb1 = new ProgressPanelPb(components);
        labelPb4 = new LabelPb(components);
        labelPb5 = new LabelPb(components);
        bPAttachFile = new ButtonPb(components);
        sidePanel1 = new DevExpress.XtraEditors.SidePanel();
        ((System.ComponentModel.ISupportInitialize)tBContactFullName.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cBFormTicket.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cBAgency.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)tBTicketTitle.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)tBMTicketMessage.Properties).BeginInit();
        SuspendLayout();
        // 
        // tBContactFullName
        // 
        tBContactFullName.IsNumeric = false;
        tBContactFullName.Location = new System.Drawing.Point(10, 21);
        tBContactFullName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        tBContactFullName.Name = "tBContactFullName";
        tBContactFullName.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 13.5F);
        tBContactFullName.Properties.Appearance.Options.UseFont = true;
        tBContactFullName.Size = new System.Drawing.Size(327, 28);
        tBContactFullName.TabIndex = 0;
        // 
        // labelPb1
        // 
        labelPb1.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        labelPb1.Appearance.Options.UseFont = true;
        labelPb1.Location = new System.Drawing.Point(10, 2);
        labelPb1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        labelPb1.Name = "labelPb1";
        labelPb1.Size = new System.Drawing.Size(82, 13);
        labelPb1.TabIndex = 1;
        labelPb1.Text = "Contact Fullname";
        // 
        // cBFormTicket
        // 
        cBFormTicket.EditValue = "Select item";
        cBFormTicket.Location = new System.Drawing.Point(404, 22);
        cBFormTicket.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        cBFormTicket.Name = "cBFormTicket";
        cBFormTicket.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 13.5F);
        cBFormTicket.Properties.Appearance.Options.UseFont = true;
        cBFormTicket.Properties.AppearanceItemSelected.Font = new System.Drawing.Font(Project.Project_Font, 13.5F, System.Drawing.FontStyle.Bold);
        cBFormTicket.Properties.AppearanceItemSelected.Options.UseBackColor = true;
        cBFormTicket.Properties.AppearanceItemSelected.Options.UseFont = true;
        cBFormTicket.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        cBFormTicket.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cBFormTicket.Properties.ItemPadding = new System.Windows.Forms.Padding(0, 5, 0, 0);
        cBFormTicket.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.NoBorder;
        cBFormTicket.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        cBFormTicket.Size = new System.Drawing.Size(287, 26);
        cBFormTicket.TabIndex = 2;
        // 
        // cBAgency
        // 
        cBAgency.EditValue = "Select item";
        cBAgency.Location = new System.Drawing.Point(762, 21);
        cBAgency.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        cBAgency.Name = "cBAgency";
        cBAgency.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 13.5F);
        cBAgency.Properties.Appearance.Options.UseFont = true;
        cBAgency.Properties.AppearanceItemSelected.Font = new System.Drawing.Font(Project.Project_Font, 13.5F, System.Drawing.FontStyle.Bold);
        cBAgency.Properties.AppearanceItemSelected.Options.UseBackColor = true;
        cBAgency.Properties.AppearanceItemSelected.Options.UseFont = true;
        cBAgency.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        cBAgency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
        cBAgency.Properties.ItemPadding = new System.Windows.Forms.Padding(0, 5, 0, 0);
        cBAgency.Properties.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.NoBorder;
        cBAgency.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
        cBAgency.Size = new System.Drawing.Size(305, 26);
        cBAgency.TabIndex = 3;
        // 
        // tBTicketTitle
        // 
        tBTicketTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tBTicketTitle.IsNumeric = false;
        tBTicketTitle.Location = new System.Drawing.Point(10, 72);
        tBTicketTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        tBTicketTitle.Name = "tBTicketTitle";
        tBTicketTitle.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 13.5F);
        tBTicketTitle.Properties.Appearance.Options.UseFont = true;
        tBTicketTitle.Size = new System.Drawing.Size(1056, 28);
        tBTicketTitle.TabIndex = 4;
        // 
        // labelPb2
        // 
        labelPb2.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        labelPb2.Appearance.Options.UseFont = true;
        labelPb2.Location = new System.Drawing.Point(10, 54);
        labelPb2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        labelPb2.Name = "labelPb2";
        labelPb2.Size = new System.Drawing.Size(20, 13);
        labelPb2.TabIndex = 5;
        labelPb2.Text = "Title";
        // 
        // tBMTicketMessage
        // 
        tBMTicketMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        tBMTicketMessage.Location = new System.Drawing.Point(10, 126);
        tBMTicketMessage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        tBMTicketMessage.Name = "tBMTicketMessage";
        tBMTicketMessage.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 12F);
        tBMTicketMessage.Properties.Appearance.Options.UseFont = true;
        tBMTicketMessage.Size = new System.Drawing.Size(1057, 194);
        tBMTicketMessage.TabIndex = 6;
        // 
        // labelPb3
        // 
        labelPb3.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        labelPb3.Appearance.Options.UseFont = true;
        labelPb3.Location = new System.Drawing.Point(10, 106);
        labelPb3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        labelPb3.Name = "labelPb3";
        labelPb3.Size = new System.Drawing.Size(86, 13);
        labelPb3.TabIndex = 7;
        labelPb3.Text = "Ticket Description";
        // 
        // bPSubmitTicket
        // 
        bPSubmitTicket.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
        bPSubmitTicket.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        bPSubmitTicket.Appearance.Options.UseBackColor = true;
        bPSubmitTicket.Appearance.Options.UseFont = true;
        bPSubmitTicket.Dock = System.Windows.Forms.DockStyle.Bottom;
        bPSubmitTicket.Location = new System.Drawing.Point(0, 513);
        bPSubmitTicket.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        bPSubmitTicket.Name = "bPSubmitTicket";
        bPSubmitTicket.Size = new System.Drawing.Size(1078, 32);
        bPSubmitTicket.TabIndex = 8;
        bPSubmitTicket.Text = "Submit Ticket";
        // 
        // progressPanelPb1
        // 
        progressPanelPb1.Appearance.BackColor = System.Drawing.Color.Transparent;
        progressPanelPb1.Appearance.Options.UseBackColor = true;
        progressPanelPb1.AutoHeight = true;
        progressPanelPb1.AutoWidth = true;
        progressPanelPb1.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        progressPanelPb1.Dock = System.Windows.Forms.DockStyle.Bottom;
        progressPanelPb1.Location = new System.Drawing.Point(0, 478);
        progressPanelPb1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        progressPanelPb1.Name = "progressPanelPb1";
        progressPanelPb1.Size = new System.Drawing.Size(1078, 35);
        progressPanelPb1.TabIndex = 9;
        progressPanelPb1.Text = "progressPanelPb1";
        // 
        // labelPb4
        // 
        labelPb4.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        labelPb4.Appearance.Options.UseFont = true;
        labelPb4.Location = new System.Drawing.Point(404, 4);
        labelPb4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        labelPb4.Name = "labelPb4";
        labelPb4.Size = new System.Drawing.Size(56, 13);
        labelPb4.TabIndex = 10;
        labelPb4.Text = "Form Ticket";
        // 
        // labelPb5
        // 
        labelPb5.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        labelPb5.Appearance.Options.UseFont = true;
        labelPb5.Location = new System.Drawing.Point(767, 2);
        labelPb5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        labelPb5.Name = "labelPb5";
        labelPb5.Size = new System.Drawing.Size(36, 13);
        labelPb5.TabIndex = 11;
        labelPb5.Text = "Agency";
        // 
        // bPAttachFile
        // 
        bPAttachFile.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        bPAttachFile.Appearance.BackColor = System.Drawing.Color.FromArgb(93, 151, 147);
        bPAttachFile.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5F);
        bPAttachFile.Appearance.Options.UseBackColor = true;
        bPAttachFile.Appearance.Options.UseFont = true;
        bPAttachFile.Location = new System.Drawing.Point(963, 324);
        bPAttachFile.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        bPAttachFile.Name = "bPAttachFile";
        bPAttachFile.Size = new System.Drawing.Size(103, 27);
        bPAttachFile.TabIndex = 12;
        bPAttachFile.Text = "Attach File";
        // 
        // sidePanel1
        // 
        sidePanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        sidePanel1.Location = new System.Drawing.Point(10, 324);
        sidePanel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
        sidePanel1.Name = "sidePanel1";
        sidePanel1.Size = new System.Drawing.Size(947, 101);
        sidePanel1.TabIndex = 13;
        sidePanel1.Text = "sidePanel1";
        // 
        // TicketingView
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.White;
        ClientSize = new System.Drawing.Size(1078, 545);
        Controls.Add(sidePanel1);
        Controls.Add(bPAttachFile);
        Controls.Add(labelPb5);
        Controls.Add(labelPb4);
        Controls.Add(progressPanelPb1);
        Controls.Add(bPSubmitTicket);
        Controls.Add(labelPb3);
        Controls.Add(tBMTicketMessage);
        Controls.Add(labelPb2);
        Controls.Add(tBTicketTitle);
        Controls.Add(cBAgency);
        Controls.Add(cBFormTicket);
        Controls.Add(labelPb1);
        Controls.Add(tBContactFullName);
        Margin = new System.Windows.Forms.Padding(2);
        Name = "TicketingView";
        Text = "Ticketing";
        ((System.ComponentModel.ISupportInitialize)tBContactFullName.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)cBFormTicket.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)cBAgency.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)tBTicketTitle.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)tBMTicketMessage.Properties).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private TextBoxPb tBContactFullName;
    private LabelPb labelPb1;
    private ComboBoxPb cBFormTicket;
    private ComboBoxPb cBAgency;
    private TextBoxPb tBTicketTitle;
    private LabelPb labelPb2;
    private TextBoxMemoPb tBMTicketMessage;
    private LabelPb labelPb3;
    private ButtonPb bPSubmitTicket;
    private ProgressPanelPb progressPanelPb1;
    private LabelPb labelPb4;
    private LabelPb labelPb5;
    private ButtonPb bPAttachFile;
    private DevExpress.XtraEditors.SidePanel sidePanel1;
}
