/*
 * A two-tab selector built from a split container, with a file-resource button on the left and a
 * user-profile button on the right. Clicking a button highlights it with a purple background and a
 * bold 8.5pt font, and resets the other button to transparent and 7.5pt. The public
 * CurrentSelectTab string is compared with the two constants to decide whether a click restyles
 * anything.
 */
using DevExpress.XtraEditors;

using System.ComponentModel;
using System.Windows.Forms;

namespace MideVio.Views.UserControls.Job.PbAgent
{
    public class UcTabSelect : UserControl
    {
        public const string FileResource = "FileResource";

        public const string UserProfile = "UserProfile";

        /// <summary>
        /// Starts as FileResource, which matches the designer's initial styling where
        /// btnFileResource is highlighted. The click handlers read this field but never assign it,
        /// so only outside code changes it.
        /// </summary>
        public string CurrentSelectTab = FileResource;

        public UcTabSelect()
        {
            // Must run before InitializeEventHandlers, because the buttons are null until they are
            // created here.
            InitializeComponent();

            // Initialize event handlers
            InitializeEventHandlers();
        }


        private void InitializeEventHandlers()
        {

            btnFileResource.Click += (_, _) =>
            {
                // With the default value this returns at once, so the click does nothing unless
                // other code has changed CurrentSelectTab.
                if (CurrentSelectTab == FileResource)
                    return;

                btnFileResource.Appearance.BackColor = System.Drawing.Color.FromArgb(148, 54, 155);
                btnFileResource.Appearance.Font = new(Project.Project_Font, 8.5f, System.Drawing.FontStyle.Bold);

                btnUserProfile.Appearance.BackColor = System.Drawing.Color.Transparent;
                btnUserProfile.Appearance.Font = new(Project.Project_Font, 7.5f);

            };
            btnUserProfile.Click += (_, _) =>
            {
                if (CurrentSelectTab == UserProfile)
                    return;

                btnUserProfile.Appearance.BackColor = System.Drawing.Color.FromArgb(148, 54, 155);
                btnUserProfile.Appearance.Font = new(Project.Project_Font, 8.5f, System.Drawing.FontStyle.Bold);

                btnFileResource.Appearance.BackColor = System.Drawing.Color.Transparent;
                btnFileResource.Appearance.Font = new(Project.Project_Font, 7.5f);
            };
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The two buttons were constructed with this container, so disposing it releases them
            // as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            splitContainer1 = new SplitContainer();
            btnFileResource = new PB_Components.ButtonPb(components);
            btnUserProfile = new PB_Components.ButtonPb(components);
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(btnFileResource);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(btnUserProfile);
            splitContainer1.Size = new System.Drawing.Size(1098, 82);
            splitContainer1.SplitterDistance = 547;
            splitContainer1.TabIndex = 0;
            // 
            // btnFileResource
            // 
            btnFileResource.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnFileResource.Appearance.BackColor = System.Drawing.Color.FromArgb(148, 54, 155);
            btnFileResource.Appearance.Font = new(Project.Project_Font, 8.5f, System.Drawing.FontStyle.Bold);
            btnFileResource.Appearance.Options.UseBackColor = true;
            btnFileResource.Appearance.Options.UseFont = true;
            btnFileResource.Cursor = System.Windows.Forms.Cursors.Hand;
            btnFileResource.Location = new System.Drawing.Point(3, 7);
            btnFileResource.Name = "btnFileResource";
            btnFileResource.Size = new System.Drawing.Size(541, 65);
            btnFileResource.TabIndex = 1;
            btnFileResource.Text = "Select from file resorce";
            // 
            // btnUserProfile
            // 
            btnUserProfile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            btnUserProfile.Appearance.BackColor = System.Drawing.Color.Transparent;
            btnUserProfile.Appearance.Options.UseBackColor = true;
            btnUserProfile.Cursor = System.Windows.Forms.Cursors.Hand;
            btnUserProfile.Location = new System.Drawing.Point(3, 7);
            btnUserProfile.Name = "btnUserProfile";
            btnUserProfile.Size = new System.Drawing.Size(541, 65);
            btnUserProfile.TabIndex = 2;
            btnUserProfile.Text = "Select from user profile";
            // 
            // UcTabSelect
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(13F, 32F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(splitContainer1);
            Name = "UcTabSelect";
            Size = new System.Drawing.Size(1098, 82);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private IContainer components;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Both buttons are public, so a host can attach its own Click handlers alongside the
        /// styling handlers.
        /// </summary>
        public PB_Components.ButtonPb btnFileResource;
        public PB_Components.ButtonPb btnUserProfile;
    }
}
