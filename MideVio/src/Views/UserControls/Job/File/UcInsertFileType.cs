/*
 * A WinForms control that builds a comma-separated list of file extensions in txtInsertFileType,
 * either typed by hand or picked from a checked list grouped by category buttons. It can also add
 * user-defined extensions through the repository. On Load a background worker fills _extensions;
 * its completion handler marks entries already in the text box as selected and shows the
 * Multimedia group. Category buttons filter _extensions by group name, and check changes edit the
 * text box and IsSelected, so selections survive switching groups. Adding an extension runs on a
 * second worker, which appends the entry under "User Defined" and then shows that group.
 */
using PB_Components;
using MideVio.Models.DTO.Extension;
using MideVio.Models.Extension;
using MideVio.Presenters.Common;
using EltaZa.Logging.Enums;
using SelbeRio.Common;
using System.ComponentModel;

namespace MideVio.Views.UserControls.Job.File
{
    public class UcInsertFileType : UserControl
    {
        #region Fields 

        readonly IExtensionRepository _extensionRepository;
        /// <summary>
        /// The load worker starts on Load and the insert worker on btnAdd. Each DoWork blocks on
        /// its Task.Run until the repository call ends, so RunWorkerCompleted sees the finished
        /// result.
        /// </summary>
        readonly BackgroundWorker _bwLoadExtensions, _bwInsertExtensions;
        /// <summary>
        /// State shared by all handlers. LoadExtensions replaces the whole list, the insert path
        /// appends to it, and IsSelected holds check state for items not currently listed.
        /// </summary>
        List<GetExtensionDto> _extensions = new();
        /// <summary>
        /// These two values are both group names and button captions. ClickButtons matches
        /// ExtensionGroupName against the button's Text, so the two must stay equal.
        /// </summary>
        const string Multimedia = "Multimedia";
        const string UserDefined = "User Defined";
        #endregion
        #region Ctor
        public UcInsertFileType(IExtensionRepository extensionRepository)
        {
            _extensionRepository = extensionRepository;
            _bwLoadExtensions = new BackgroundWorker();
            _bwInsertExtensions = new BackgroundWorker();
            InitializeComponent();
            lblName.SetRequiredLabel();
            lblFileType.SetRequiredLabel();
            // Only ButtonPb children get the handler, so picAdd, a PictureBox in the same panel,
            // is skipped.
            foreach (Control control in splitContainer2.Panel1.Controls)
            {
                if (control is not ButtonPb button)
                    continue;

                button.Cursor = Cursors.Hand;
                button.Click += ClickButtons;
            }
            InitializeEventHandlers();
            // Replaces the designer's resource tooltip with the "FileType" entry, or the not-found
            // message when the key is absent.
            pictureEdit3.ToolTip = UtilsDesktopApp.DescriptionApp.GetValueOrDefault("FileType", UtilsDesktopApp.MessageNotFoundDescription);
        }

        #endregion

        #region Event Handlers 

        /// <summary>
        /// Bolds the clicked button at 8.5 and resets the other category buttons to 7.8, then
        /// rebuilds the list from that button's group.
        /// </summary>
        void ClickButtons(object? sender, EventArgs e)
        {
            foreach (Control control in splitContainer2.Panel1.Controls)
            {
                if (control is not ButtonPb button)
                    continue;

                button.Font = button == sender
                    ? new System.Drawing.Font(Project.Project_Font, 8.5f, FontStyle.Bold)
                    : new System.Drawing.Font(Project.Project_Font, 7.8f);
            }

            if (sender is not ButtonPb selectedButton) return;

            chlbExtensions.Items.Clear();
            // The match is exact. For example, btnApplications shows only entries whose group is
            // literally "Application's".
            foreach (var extension in _extensions.Where(extension => extension.ExtensionGroupName == selectedButton.Text))
            {
                chlbExtensions.Items.Add(extension.ExtensionItemName, extension.IsSelected);
            }
        }

        void InitializeEventHandlers()
        {
            _bwLoadExtensions.DoWork += (_, _) => LoadExtensions();
            _bwLoadExtensions.RunWorkerCompleted += LoadExtensionsCompleted;

            _bwInsertExtensions.DoWork += (_, _) => InsertExtensions();
            _bwInsertExtensions.RunWorkerCompleted += InsertExtensionsCompleted;

            // The progress panel is shown here and hidden in LoadExtensionsCompleted once the
            // worker ends.
            Load += (_, _) => { progressPanelPb.Visible = true; _bwLoadExtensions.RunWorkerAsync(); };

            #region chlbExtensions: Select Extensions 
            chlbExtensions.ItemCheck += (object? sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e) =>
            {
                if (sender is not DevExpress.XtraEditors.CheckedListBoxControl clb) return;

                var item = clb.GetItem(e.Index).ToString();
                // First throws if no entry has this name. With duplicate names, every item maps to
                // the first matching entry's file.
                var extension = _extensions.First(p => p.ExtensionItemName == item).ExtensionItemFile;

                switch (e.State)
                {
                    //Checked
                    case CheckState.Checked:
                        _extensions.First(p => p.ExtensionItemName == item).IsSelected = true;
                        // A comma is added only when the text is non-empty and lacks one. Trace:
                        // "doc", check jpg, gives "doc,jpg,". From empty text the result is
                        // "jpg,".
                        if (txtInsertFileType.Text.Length > 0 && !txtInsertFileType.Text.EndsWith(","))
                            txtInsertFileType.Text += ",";
                        txtInsertFileType.Text += extension + ",";
                        break;
                    // Unchecked
                    case CheckState.Unchecked:
                        // Removes every occurrence of the file value followed by a comma.
                        // "doc,jpg," becomes "doc,". A last entry typed without a trailing comma
                        // stays.
                        txtInsertFileType.Text = txtInsertFileType.Text.Replace(extension + ",", "");
                        _extensions.First(p => p.ExtensionItemName == item).IsSelected = false;
                        break;
                }
            };
            #endregion 
            #region RadioButtons:  rbDontBackupFilesOfSpecifiedBelow, rbBackupFilesOfSpecifiedBelow Change State 

            // The two handlers mirror each other. Checking "don't" sets the other to false, and
            // its handler sets "don't" to true, which is already true, so no further events fire.
            rbDontBackupFilesOfSpecifiedBelow.CheckedChanged += (_, _) =>
                rbBackupFilesOfSpecifiedBelow.Checked = !rbDontBackupFilesOfSpecifiedBelow.Checked;

            rbBackupFilesOfSpecifiedBelow.CheckedChanged += (_, _) =>
                rbDontBackupFilesOfSpecifiedBelow.Checked = !rbBackupFilesOfSpecifiedBelow.Checked;

            #endregion

            #region Extension Service Events 

            picAdd.Click += (_, _) => sidePanelAddExtension.Visible = true;
            // A name or file type made only of whitespace counts as empty. btnAdd stays disabled
            // until the insert worker completes, so the busy worker is not started a second time.
            btnAdd.Click += (_, _) =>
            {
                if (txtName.Text.Trim() == string.Empty)
                {
                    UtilsDesktopApp.ShowMessage("Name is required!", "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    txtName.Focus();
                    return;
                }

                if (txtFileType.Text.Trim() == string.Empty)
                {
                    UtilsDesktopApp.ShowMessage("FileType is required!", "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    txtFileType.Focus();
                    return;
                }

                progressPanelPb.Visible = true;
                btnAdd.Enabled = false;
                _bwInsertExtensions.RunWorkerAsync();
            };



            #endregion
        }

        #endregion

        #region Methods

        #region Events: LoadExtensions 

        #region _bwLoadExtensions: DoWork

        /// <summary>
        /// Runs on the UI thread after LoadExtensions. "doc,jpg," splits into "doc", "jpg" and "".
        /// Only pieces equal to an ExtensionItemFile get IsSelected = true.
        /// </summary>
        private void LoadExtensionsCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPb.Visible = false;
            btnAdd.Enabled = true;
            var extensionSections = txtInsertFileType.Text.Split(',');
            foreach (var type in extensionSections)
            {
                // Matching is exact, so " jpg" with a leading space selects nothing.
                if (_extensions.Any(p => p.ExtensionItemFile == type))
                {
                    _extensions.First(p => p.ExtensionItemFile == type).IsSelected = true;
                }
            }

            //Load Multimedia
            foreach (var extension in from extension in _extensions
                                      where extension.ExtensionGroupName == Multimedia
                                      select extension)
            {
                chlbExtensions.Items.Add(extension.ExtensionItemName, extension.IsSelected);
                // The bold font is set inside the loop, so btnMultimedia is bolded only when that
                // group has at least one entry.
                btnMultimedia.Font = new System.Drawing.Font(Project.Project_Font, 8.5f, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Runs on the load worker's thread and blocks until the fetch ends. Errors are logged and
        /// swallowed, so _extensions keeps its prior contents and completion sees no error.
        /// </summary>
        void LoadExtensions()
        {
            Task.Run(async () =>
            {
                try
                {
                    // Replaces the list reference rather than filling the existing list.
                    _extensions = await _extensionRepository.GetAllExtensionAsync();
                }
                catch (SelbeRio.Exceptions.PbException exception)
                {
                    Logger.Log(LogType.Error,
                        $"Message:{exception.Message}\n{exception.Details}",
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
                catch (System.Exception exception)
                {

                    Logger.Log(LogType.Error,
                        $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}",
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
            }).GetAwaiter().GetResult();
        }

        #endregion


        #endregion
        #region Events: InsertExtensions 

        #region _bwInsertExtensions: DoWork

        /// <summary>
        /// e.Error is set when InsertExtensions rethrows. On failure the button is re-enabled and
        /// the inputs are kept. A false result from AddExtensionAsync raises no error, so the
        /// success path runs then with _extensions unchanged.
        /// </summary>
        private void InsertExtensionsCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            progressPanelPb.Visible = false;
            if (e.Error != null)
            {
                btnAdd.Enabled = true;
                UtilsDesktopApp.ShowMessage("Add Extension failed.", "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return;
            }
            // Fill chlbExtensions with User Defined 
            chlbExtensions.Items.Clear();
            foreach (var extension in from extension in _extensions
                                      where extension.ExtensionGroupName == UserDefined
                                      select extension)
            {
                chlbExtensions.Items.Add(extension.ExtensionItemName, extension.IsSelected);
                // As with Multimedia, btnUserDefined is bolded only if its group has entries. The
                // other buttons' fonts are left as they were.
                btnUserDefined.Font = new System.Drawing.Font(Project.Project_Font, 8.5f, FontStyle.Bold);
            }

            //Clear Controls
            txtName.Clear();
            txtFileType.Clear();
            btnAdd.Enabled = true;
            UtilsDesktopApp.ShowMessage("Add Extension is successfully done.", "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// The new entry goes into _extensions only when AddExtensionAsync returns true. It gets
        /// the User Defined group and IsSelected left at its default.
        /// </summary>
        void InsertExtensions()
        {
            Task.Run(async () =>
            {
                try
                {
                    var extension = new AddExtensionDto
                    {
                        ExtensionItemName = txtName.Text,
                        ExtensionItemFile = txtFileType.Text
                    };
                    if (await _extensionRepository.AddExtensionAsync(extension))
                        _extensions.Add(new GetExtensionDto
                        {
                            ExtensionItemFile = txtFileType.Text,
                            ExtensionItemName = txtName.Text,
                            ExtensionGroupName = UserDefined
                        });
                }
                catch (SelbeRio.Exceptions.PbException exception)
                {
                    Logger.Log(LogType.Error,
                        $"Message:{exception.Message}\n{exception.Details}",
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                    // Rethrowing sends the exception through GetResult into DoWork, where it
                    // becomes e.Error in InsertExtensionsCompleted.
                    throw;
                }
                catch (System.Exception exception)
                {

                    Logger.Log(LogType.Error,
                        $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}",
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                    // Same as above: without the rethrow the failure would be reported as success.
                    throw;
                }
            }).GetAwaiter().GetResult();
        }
        #endregion

        #endregion


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Designer-created components. Controls built with this container are disposed with it in
        /// Dispose.
        /// </summary>
        private IContainer components;
        private SplitContainer splitContainer1;
        public RadioButtonPb rbBackupFilesOfSpecifiedBelow;
        public RadioButtonPb rbDontBackupFilesOfSpecifiedBelow;
        private DevExpress.XtraEditors.SidePanel sidePanel1;
        private LabelPb labelPb2;
        public TextBoxPb txtInsertFileType;
        private LabelPb labelPb1;
        private DevExpress.XtraEditors.SidePanel sidePanel2;
        private SplitContainer splitContainer2;
        public ButtonPb btnUserDefined;
        public ButtonPb btnApplications;
        public ButtonPb btnGraphicalFile;
        public ButtonPb btnDocument;
        public ButtonPb btnZip;
        public ButtonPb btnMultimedia;
        private LabelPb labelPb3;
        private CheckedListBoxPb chlbExtensions;
        public PictureBox picAdd;
        public LabelPb lblFileType;
        public LabelPb lblName;
        public ButtonPb btnAdd;
        public TextBoxPb txtFileType;
        public TextBoxPb txtName;
        public DevExpress.XtraEditors.SidePanel sidePanelAddExtension;
        private ProgressPanelPb progressPanelPb;
        private DevExpress.XtraEditors.PictureEdit pictureEdit3;
        public ButtonPb btnDatabase;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Top-docked children are laid out from the last added, so splitContainer1 sits at y 0.
        /// Below it come sidePanel1 (48), sidePanel2 (155), the hidden add panel (491) and the
        /// hidden progress panel (598).
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(UcInsertFileType));
            rbBackupFilesOfSpecifiedBelow = new RadioButtonPb(components);
            rbDontBackupFilesOfSpecifiedBelow = new RadioButtonPb(components);
            splitContainer1 = new SplitContainer();
            sidePanel1 = new DevExpress.XtraEditors.SidePanel();
            pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            labelPb2 = new LabelPb(components);
            labelPb3 = new LabelPb(components);
            txtInsertFileType = new TextBoxPb(components);
            labelPb1 = new LabelPb(components);
            sidePanel2 = new DevExpress.XtraEditors.SidePanel();
            splitContainer2 = new SplitContainer();
            picAdd = new PictureBox();
            btnUserDefined = new ButtonPb(components);
            btnApplications = new ButtonPb(components);
            btnGraphicalFile = new ButtonPb(components);
            btnDocument = new ButtonPb(components);
            btnZip = new ButtonPb(components);
            btnMultimedia = new ButtonPb(components);
            chlbExtensions = new CheckedListBoxPb(components);
            sidePanelAddExtension = new DevExpress.XtraEditors.SidePanel();
            lblFileType = new LabelPb(components);
            lblName = new LabelPb(components);
            btnAdd = new ButtonPb(components);
            txtFileType = new TextBoxPb(components);
            txtName = new TextBoxPb(components);
            progressPanelPb = new ProgressPanelPb(components);
            btnDatabase = new ButtonPb(components);
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            sidePanel1.SuspendLayout();
            ((ISupportInitialize)pictureEdit3.Properties).BeginInit();
            ((ISupportInitialize)txtInsertFileType.Properties).BeginInit();
            sidePanel2.SuspendLayout();
            ((ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((ISupportInitialize)picAdd).BeginInit();
            ((ISupportInitialize)chlbExtensions).BeginInit();
            sidePanelAddExtension.SuspendLayout();
            ((ISupportInitialize)txtFileType.Properties).BeginInit();
            ((ISupportInitialize)txtName.Properties).BeginInit();
            SuspendLayout();
            // 
            // rbBackupFilesOfSpecifiedBelow
            // 
            rbBackupFilesOfSpecifiedBelow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            rbBackupFilesOfSpecifiedBelow.BackColor = Color.FromArgb(242, 243, 247);
            rbBackupFilesOfSpecifiedBelow.Checked = true;
            rbBackupFilesOfSpecifiedBelow.FlatStyle = FlatStyle.Flat;
            rbBackupFilesOfSpecifiedBelow.Font = new System.Drawing.Font(Project.Project_Font, 8.5f);
            rbBackupFilesOfSpecifiedBelow.ForeColor = Color.FromArgb(60, 98, 95);
            rbBackupFilesOfSpecifiedBelow.Location = new Point(13, 8);
            rbBackupFilesOfSpecifiedBelow.Margin = new Padding(3, 4, 3, 4);
            rbBackupFilesOfSpecifiedBelow.Name = "rbBackupFilesOfSpecifiedBelow";
            rbBackupFilesOfSpecifiedBelow.Padding = new Padding(3, 1, 3, 1);
            rbBackupFilesOfSpecifiedBelow.Size = new Size(300, 33);
            rbBackupFilesOfSpecifiedBelow.TabIndex = 0;
            rbBackupFilesOfSpecifiedBelow.TabStop = true;
            rbBackupFilesOfSpecifiedBelow.Text = "Backup files of specified below";
            rbBackupFilesOfSpecifiedBelow.UseVisualStyleBackColor = false;
            // 
            // rbDontBackupFilesOfSpecifiedBelow
            // 
            rbDontBackupFilesOfSpecifiedBelow.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            rbDontBackupFilesOfSpecifiedBelow.BackColor = Color.FromArgb(242, 243, 247);
            rbDontBackupFilesOfSpecifiedBelow.FlatStyle = FlatStyle.Flat;
            rbDontBackupFilesOfSpecifiedBelow.Font = new System.Drawing.Font(Project.Project_Font, 8.5f);
            rbDontBackupFilesOfSpecifiedBelow.ForeColor = Color.FromArgb(60, 98, 95);
            rbDontBackupFilesOfSpecifiedBelow.Location = new Point(13, 8);
            rbDontBackupFilesOfSpecifiedBelow.Margin = new Padding(3, 4, 3, 4);
            rbDontBackupFilesOfSpecifiedBelow.Name = "rbDontBackupFilesOfSpecifiedBelow";
            rbDontBackupFilesOfSpecifiedBelow.Padding = new Padding(3, 1, 3, 1);
            rbDontBackupFilesOfSpecifiedBelow.Size = new Size(278, 33);
            rbDontBackupFilesOfSpecifiedBelow.TabIndex = 1;
            rbDontBackupFilesOfSpecifiedBelow.TabStop = true;
            rbDontBackupFilesOfSpecifiedBelow.Text = "Don't Backup files of specified below";
            rbDontBackupFilesOfSpecifiedBelow.UseVisualStyleBackColor = false;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Top;
            splitContainer1.Location = new Point(0, 0);
            splitContainer1.Margin = new Padding(3, 4, 3, 4);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Panel1.Controls.Add(rbBackupFilesOfSpecifiedBelow);
            splitContainer1.Panel2.Controls.Add(rbDontBackupFilesOfSpecifiedBelow);
            splitContainer1.Size = new Size(681, 48);
            splitContainer1.SplitterDistance = 327;
            splitContainer1.SplitterWidth = 3;
            splitContainer1.TabIndex = 2;
            // 
            // sidePanel1
            // 
            sidePanel1.AllowResize = false;
            sidePanel1.BorderThickness = 0;
            sidePanel1.Controls.Add(pictureEdit3);
            sidePanel1.Controls.Add(labelPb2);
            sidePanel1.Controls.Add(labelPb3);
            sidePanel1.Controls.Add(txtInsertFileType);
            sidePanel1.Controls.Add(labelPb1);
            sidePanel1.Dock = DockStyle.Top;
            sidePanel1.Location = new Point(0, 48);
            sidePanel1.Margin = new Padding(2, 1, 2, 1);
            sidePanel1.Name = "sidePanel1";
            sidePanel1.Size = new Size(681, 107);
            sidePanel1.TabIndex = 8;
            sidePanel1.Text = "sidePanel1";
            // 
            // pictureEdit3
            // 
            pictureEdit3.EditValue = Properties.Resources.black_info;
            pictureEdit3.Location = new Point(610, 28);
            pictureEdit3.Margin = new Padding(2, 3, 2, 3);
            pictureEdit3.Name = "pictureEdit3";
            pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            pictureEdit3.Size = new Size(30, 29);
            pictureEdit3.TabIndex = 19;
            pictureEdit3.ToolTip = resources.GetString("pictureEdit3.ToolTip");
            pictureEdit3.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            pictureEdit3.ToolTipTitle = "FileType";
            // 
            // labelPb2
            // 
            labelPb2.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7f);
            labelPb2.Appearance.Options.UseFont = true;
            labelPb2.Location = new Point(25, 65);
            labelPb2.Margin = new Padding(3, 4, 3, 4);
            labelPb2.Name = "labelPb2";
            labelPb2.Size = new Size(254, 15);
            labelPb2.TabIndex = 8;
            labelPb2.Text = "Seprated with Coma: like doc,docx,jpg and etc.";
            // 
            // labelPb3
            // 
            labelPb3.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7.875f, FontStyle.Bold);
            labelPb3.Appearance.Options.UseFont = true;
            labelPb3.Location = new Point(23, 87);
            labelPb3.Margin = new Padding(3, 4, 3, 4);
            labelPb3.Name = "labelPb3";
            labelPb3.Size = new Size(150, 16);
            labelPb3.TabIndex = 8;
            labelPb3.Text = "Or Select From Below";
            // 
            // txtInsertFileType
            // 
            txtInsertFileType.EditValue = "";
            txtInsertFileType.IsNumeric = false;
            txtInsertFileType.Location = new Point(15, 24);
            txtInsertFileType.Margin = new Padding(3, 4, 3, 4);
            txtInsertFileType.Name = "txtInsertFileType";
            txtInsertFileType.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 13.5f);
            txtInsertFileType.Properties.Appearance.Options.UseFont = true;
            txtInsertFileType.Size = new Size(590, 32);
            txtInsertFileType.TabIndex = 7;
            // 
            // labelPb1
            // 
            labelPb1.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7.875f, FontStyle.Bold);
            labelPb1.Appearance.Options.UseFont = true;
            labelPb1.Location = new Point(23, 5);
            labelPb1.Margin = new Padding(3, 4, 3, 4);
            labelPb1.Name = "labelPb1";
            labelPb1.Size = new Size(108, 16);
            labelPb1.TabIndex = 6;
            labelPb1.Text = "Insert File Type";
            // 
            // sidePanel2
            // 
            sidePanel2.AllowResize = false;
            sidePanel2.BorderThickness = 0;
            sidePanel2.Controls.Add(splitContainer2);
            sidePanel2.Dock = DockStyle.Top;
            sidePanel2.Location = new Point(0, 155);
            sidePanel2.Margin = new Padding(2, 1, 2, 1);
            sidePanel2.Name = "sidePanel2";
            sidePanel2.Size = new Size(681, 336);
            sidePanel2.TabIndex = 14;
            sidePanel2.Text = "sidePanel2";
            // 
            // splitContainer2
            // 
            splitContainer2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            splitContainer2.Location = new Point(18, 0);
            splitContainer2.Margin = new Padding(3, 4, 3, 4);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Panel1.Controls.Add(btnDatabase);
            splitContainer2.Panel1.Controls.Add(picAdd);
            splitContainer2.Panel1.Controls.Add(btnUserDefined);
            splitContainer2.Panel1.Controls.Add(btnApplications);
            splitContainer2.Panel1.Controls.Add(btnGraphicalFile);
            splitContainer2.Panel1.Controls.Add(btnDocument);
            splitContainer2.Panel1.Controls.Add(btnZip);
            splitContainer2.Panel1.Controls.Add(btnMultimedia);
            splitContainer2.Panel2.Controls.Add(chlbExtensions);
            splitContainer2.Size = new Size(646, 332);
            splitContainer2.SplitterDistance = 258;
            splitContainer2.SplitterWidth = 3;
            splitContainer2.TabIndex = 9;
            // 
            // picAdd
            // 
            picAdd.Cursor = Cursors.Hand;
            picAdd.Image = Properties.Resources.add;
            picAdd.Location = new Point(197, 285);
            picAdd.Margin = new Padding(2, 1, 2, 1);
            picAdd.Name = "picAdd";
            picAdd.Size = new Size(33, 33);
            picAdd.SizeMode = PictureBoxSizeMode.StretchImage;
            picAdd.TabIndex = 9;
            picAdd.TabStop = false;
            // 
            // btnUserDefined
            // 
            btnUserDefined.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnUserDefined.Appearance.Options.UseBackColor = true;
            btnUserDefined.Location = new Point(3, 285);
            btnUserDefined.Margin = new Padding(3, 4, 3, 4);
            btnUserDefined.Name = "btnUserDefined";
            btnUserDefined.Size = new Size(189, 40);
            btnUserDefined.TabIndex = 5;
            btnUserDefined.Text = UserDefined;
            // 
            // btnApplications
            // 
            btnApplications.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnApplications.Appearance.Options.UseBackColor = true;
            btnApplications.Location = new Point(0, 188);
            btnApplications.Margin = new Padding(3, 4, 3, 4);
            btnApplications.Name = "btnApplications";
            btnApplications.Size = new Size(237, 40);
            btnApplications.TabIndex = 4;
            btnApplications.Text = "Application's";
            // 
            // btnGraphicalFile
            // 
            btnGraphicalFile.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnGraphicalFile.Appearance.Options.UseBackColor = true;
            btnGraphicalFile.Location = new Point(0, 140);
            btnGraphicalFile.Margin = new Padding(3, 4, 3, 4);
            btnGraphicalFile.Name = "btnGraphicalFile";
            btnGraphicalFile.Size = new Size(237, 40);
            btnGraphicalFile.TabIndex = 3;
            btnGraphicalFile.Text = "Graphical File";
            // 
            // btnDocument
            // 
            btnDocument.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnDocument.Appearance.Options.UseBackColor = true;
            btnDocument.Location = new Point(0, 93);
            btnDocument.Margin = new Padding(3, 4, 3, 4);
            btnDocument.Name = "btnDocument";
            btnDocument.Size = new Size(237, 40);
            btnDocument.TabIndex = 2;
            btnDocument.Text = "Document";
            // 
            // btnZip
            // 
            btnZip.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnZip.Appearance.Options.UseBackColor = true;
            btnZip.Location = new Point(0, 47);
            btnZip.Margin = new Padding(3, 4, 3, 4);
            btnZip.Name = "btnZip";
            btnZip.Size = new Size(237, 40);
            btnZip.TabIndex = 1;
            btnZip.Text = "Zip";
            // 
            // btnMultimedia
            // 
            btnMultimedia.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnMultimedia.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 7.8f);
            btnMultimedia.Appearance.Options.UseBackColor = true;
            btnMultimedia.Appearance.Options.UseFont = true;
            btnMultimedia.Location = new Point(0, 0);
            btnMultimedia.Margin = new Padding(3, 4, 3, 4);
            btnMultimedia.Name = "btnMultimedia";
            btnMultimedia.Size = new Size(237, 40);
            btnMultimedia.TabIndex = 0;
            btnMultimedia.Text = Multimedia;
            // 
            // chlbExtensions
            // 
            chlbExtensions.ColumnWidth = 123;
            chlbExtensions.Dock = DockStyle.Fill;
            chlbExtensions.Location = new Point(0, 0);
            chlbExtensions.Margin = new Padding(2, 1, 2, 1);
            chlbExtensions.MultiColumn = true;
            chlbExtensions.Name = "chlbExtensions";
            chlbExtensions.SelectionMode = SelectionMode.MultiExtended;
            chlbExtensions.Size = new Size(385, 332);
            chlbExtensions.TabIndex = 0;
            // 
            // sidePanelAddExtension
            // 
            sidePanelAddExtension.BorderThickness = 0;
            sidePanelAddExtension.Controls.Add(lblFileType);
            sidePanelAddExtension.Controls.Add(lblName);
            sidePanelAddExtension.Controls.Add(btnAdd);
            sidePanelAddExtension.Controls.Add(txtFileType);
            sidePanelAddExtension.Controls.Add(txtName);
            sidePanelAddExtension.Dock = DockStyle.Top;
            sidePanelAddExtension.Location = new Point(0, 491);
            sidePanelAddExtension.Margin = new Padding(2, 1, 2, 1);
            sidePanelAddExtension.Name = "sidePanelAddExtension";
            sidePanelAddExtension.Size = new Size(681, 107);
            sidePanelAddExtension.TabIndex = 15;
            sidePanelAddExtension.Text = "sidePanel3";
            sidePanelAddExtension.Visible = false;
            // 
            // lblFileType
            // 
            lblFileType.Location = new Point(261, 26);
            lblFileType.Margin = new Padding(3, 4, 3, 4);
            lblFileType.Name = "lblFileType";
            lblFileType.Size = new Size(52, 16);
            lblFileType.TabIndex = 10;
            lblFileType.Text = "File Type";
            // 
            // lblName
            // 
            lblName.Location = new Point(36, 26);
            lblName.Margin = new Padding(3, 4, 3, 4);
            lblName.Name = "lblName";
            lblName.Size = new Size(33, 16);
            lblName.TabIndex = 9;
            lblName.Text = "Name";
            // 
            // btnAdd
            // 
            btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnAdd.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnAdd.Appearance.Options.UseBackColor = true;
            btnAdd.Location = new Point(498, 25);
            btnAdd.Margin = new Padding(3, 4, 3, 4);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(166, 41);
            btnAdd.TabIndex = 8;
            btnAdd.Text = "Add Extension";
            // 
            // txtFileType
            // 
            txtFileType.IsNumeric = false;
            txtFileType.Location = new Point(253, 50);
            txtFileType.Margin = new Padding(3, 4, 3, 4);
            txtFileType.Name = "txtFileType";
            txtFileType.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 13.5f);
            txtFileType.Properties.Appearance.Options.UseFont = true;
            txtFileType.Size = new Size(203, 32);
            txtFileType.TabIndex = 7;
            // 
            // txtName
            // 
            txtName.IsNumeric = false;
            txtName.Location = new Point(25, 50);
            txtName.Margin = new Padding(3, 4, 3, 4);
            txtName.Name = "txtName";
            txtName.Properties.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 13.5f);
            txtName.Properties.Appearance.Options.UseFont = true;
            txtName.Size = new Size(203, 32);
            txtName.TabIndex = 6;
            // 
            // progressPanelPb
            // 
            progressPanelPb.Appearance.BackColor = Color.Transparent;
            progressPanelPb.Appearance.Options.UseBackColor = true;
            progressPanelPb.AppearanceCaption.Font = new System.Drawing.Font(Project.Project_Font, 8f);
            progressPanelPb.AppearanceCaption.Options.UseFont = true;
            progressPanelPb.AppearanceDescription.Font = new System.Drawing.Font(Project.Project_Font, 7.5f);
            progressPanelPb.AppearanceDescription.Options.UseFont = true;
            progressPanelPb.AutoHeight = true;
            progressPanelPb.AutoWidth = true;
            progressPanelPb.ContentAlignment = ContentAlignment.MiddleCenter;
            progressPanelPb.Dock = DockStyle.Top;
            progressPanelPb.Location = new Point(0, 598);
            progressPanelPb.Margin = new Padding(1);
            progressPanelPb.Name = "progressPanelPb";
            progressPanelPb.Size = new Size(681, 87);
            progressPanelPb.TabIndex = 30;
            progressPanelPb.Text = "progressPanelPb1";
            progressPanelPb.Visible = false;
            // 
            // btnDatabase
            // 
            btnDatabase.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnDatabase.Appearance.Options.UseBackColor = true;
            btnDatabase.Location = new Point(0, 236);
            btnDatabase.Margin = new Padding(3, 4, 3, 4);
            btnDatabase.Name = "btnDatabase";
            btnDatabase.Size = new Size(237, 40);
            btnDatabase.TabIndex = 10;
            btnDatabase.Text = "Database";
            // 
            // UcInsertFileType
            // 
            AutoScaleDimensions = new SizeF(8f, 20f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(progressPanelPb);
            Controls.Add(sidePanelAddExtension);
            Controls.Add(sidePanel2);
            Controls.Add(sidePanel1);
            Controls.Add(splitContainer1);
            Margin = new Padding(3, 4, 3, 4);
            Name = "UcInsertFileType";
            Size = new Size(681, 649);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            sidePanel1.ResumeLayout(false);
            sidePanel1.PerformLayout();
            ((ISupportInitialize)pictureEdit3.Properties).EndInit();
            ((ISupportInitialize)txtInsertFileType.Properties).EndInit();
            sidePanel2.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            ((ISupportInitialize)picAdd).EndInit();
            ((ISupportInitialize)chlbExtensions).EndInit();
            sidePanelAddExtension.ResumeLayout(false);
            sidePanelAddExtension.PerformLayout();
            ((ISupportInitialize)txtFileType.Properties).EndInit();
            ((ISupportInitialize)txtName.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
