using PB_Components;

namespace MideVio.Views.UserControls.Ticketing;

/// <summary>
/// One attached file in the ticket form: its name, its size text and a delete button. Delete
/// raises DeleteRequested with the file name; the host removes and disposes the control.
/// </summary>
public class UcAttachFile : UserControl
{
    private System.ComponentModel.IContainer components = null;
    private readonly string _fileName;

    public event EventHandler<string>? DeleteRequested;

    public UcAttachFile(string fileName, string sizeText)
    {
        _fileName = fileName;
        InitializeComponent();
        lblFileName.Text = fileName;
        lblFileSize.Text = sizeText;
        btnDelete.Click += (_, _) => DeleteRequested?.Invoke(this, _fileName);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        lblFileName = new PB_Components.LabelPb(components);
        lblFileSize = new PB_Components.LabelPb(components);
        btnDelete = new PB_Components.ButtonPb(components);
        SuspendLayout();
        // 
        // lblFileName
        // 
        lblFileName.Appearance.Font = new Font(Project.Project_Font, 8.5F);
        lblFileName.Appearance.Options.UseFont = true;
        lblFileName.Dock = DockStyle.Fill;
        lblFileName.Margin = new Padding(2);
        lblFileName.Name = "lblFileName";
        lblFileName.TabIndex = 0;
        // 
        // lblFileSize
        // 
        lblFileSize.Appearance.Font = new Font(Project.Project_Font, 8F);
        lblFileSize.Appearance.ForeColor = Color.Gray;
        lblFileSize.Appearance.Options.UseFont = true;
        lblFileSize.Appearance.Options.UseForeColor = true;
        lblFileSize.Dock = DockStyle.Right;
        lblFileSize.Margin = new Padding(2);
        lblFileSize.Name = "lblFileSize";
        lblFileSize.Padding = new Padding(5, 0, 5, 0);
        lblFileSize.TabIndex = 1;
        // 
        // btnDelete
        // 
        btnDelete.Appearance.BackColor = Color.FromArgb(93, 151, 147);
        btnDelete.Appearance.Font = new Font(Project.Project_Font, 8F);
        btnDelete.Appearance.Options.UseBackColor = true;
        btnDelete.Appearance.Options.UseFont = true;
        btnDelete.Cursor = Cursors.Hand;
        btnDelete.Dock = DockStyle.Right;
        btnDelete.Margin = new Padding(2);
        btnDelete.Name = "btnDelete";
        btnDelete.Size = new Size(70, 45);
        btnDelete.TabIndex = 2;
        btnDelete.Text = "Delete";
        // 
        // UcAttachFile
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.FromArgb(242, 243, 247);
        Controls.Add(lblFileName);
        Controls.Add(lblFileSize);
        Controls.Add(btnDelete);
        Name = "UcAttachFile";
        Size = new Size(400, 45);
        ResumeLayout(false);
    }

    private PB_Components.LabelPb lblFileName;
    private PB_Components.LabelPb lblFileSize;
    private PB_Components.ButtonPb btnDelete;
}
