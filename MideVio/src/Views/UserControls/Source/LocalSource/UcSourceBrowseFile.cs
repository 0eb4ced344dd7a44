/*
 * Lets the user pick a folder in a folder-browser dialog and writes its path into the public
 * txtFileSource box, with the Browse click wired in the constructor.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MideVio.Views.UserControls.Source.LocalSource
{
    public partial class UcSourceBrowseFile : UserControl
    {
        public UcSourceBrowseFile()
        {
            InitializeComponent();

            btnBrowse.Click += OpenBrowse;
        }

        private void OpenBrowse(object sender, EventArgs e)
        {
            using FolderBrowserDialog fbd = new FolderBrowserDialog();
            DialogResult result = fbd.ShowDialog();

            // Cancelling, or a blank path, leaves the current text as it was.
            if (result != DialogResult.OK || string.IsNullOrWhiteSpace(fbd.SelectedPath))
                return;

            txtFileSource.Text = fbd.SelectedPath;
        }
    }
}
