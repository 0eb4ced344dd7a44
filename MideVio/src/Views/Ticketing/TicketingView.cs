/*
 * Collects a support ticket (contact name, agency, ticket form, title, message and up to two
 * attachments) and hands the loading of choices and the submitting of the ticket to whoever
 * handles the LoadTicketingInfo and SubmittingTicket events. Each event is raised on its own
 * BackgroundWorker. The handlers and the form exchange data only through the public properties:
 * loading fills AgencyResultItems, FormTicketItems and FullName, and submitting reads the
 * selections, the texts and FilesDictionary, then sets IsTicketSubmitted and ErrorMessage. The
 * completion handlers run back on the UI thread, where they refill the combo boxes or report the
 * outcome. Loading the form resets every input and starts a reload.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using PB_Components;
using MideVio.Presenters.Common;
using MideVio.Views.Main;
using MideVio.Views.UserControls.Ticketing;
using EltaZa.Service.Tickets;

namespace MideVio.Views.Ticketing;

public partial class TicketingView : Form, ITicketingView
{
    #region Properties

    /// <summary>
    /// Raised on a worker thread, so subscribers run off the UI thread. The raise has no null
    /// check, so a handler must be attached before the form loads.
    /// </summary>
    public event EventHandler LoadTicketingInfo;
    public event EventHandler SubmittingTicket;
    public List<FormTicketItem> FormTicketItems { get; set; }
    public List<AgencyResultItem> AgencyResultItems { get; set; }
    public AgencyResultItem AgencySelected { get; set; }
    public FormTicketItem FormTicketSelected { get; set; }
    /// <summary>
    /// The key is the file name without its folder, and the value holds the full path and the size
    /// in bytes. Two files with the same name from different folders therefore count as duplicates.
    /// </summary>
    public Dictionary<string, (string FilePath, long FileSize)> FilesDictionary { get; set; }
    public string FullName { get; set; }
    public string TicketTitle { get; set; }
    public string TicketMessage { get; set; }
    public bool IsFullNameChange { get; set; }
    public bool IsTicketSubmitted { get; set; }
    public string ErrorMessage { get; set; }
    private readonly FlowLayoutPanel _flowLayoutPanelFiles = new();
    private readonly BackgroundWorker _bwLoadTicketingInfo;
    private readonly BackgroundWorker _bwSubmittingTicket;
    /// <summary>
    /// 10 × 1024 × 1024 = 10,485,760 bytes. A file of exactly this size is accepted because the
    /// check is strictly greater-than.
    /// </summary>
    private const long MaxSingleFileSize = 10 * 1024 * 1024;
    private static TicketingView _instance;

    #endregion

    public TicketingView()
    {
        // Created before InitializeEvents, which attaches handlers to both workers.
        _bwLoadTicketingInfo = new BackgroundWorker();
        _bwSubmittingTicket = new BackgroundWorker();
        InitializeComponent();
        InitializeEvents();
    }

    #region Events

    private void InitializeEvents()
    {
        // The flow panel fills sidePanel1 and stacks attachment rows top-down without wrapping.
        _flowLayoutPanelFiles.Dock = DockStyle.Fill;
        AutoScroll = true;
        _flowLayoutPanelFiles.FlowDirection = FlowDirection.TopDown;
        _flowLayoutPanelFiles.WrapContents = false;
        sidePanel1.Controls.Add(_flowLayoutPanelFiles);

        _bwLoadTicketingInfo.DoWork += (_, _) =>
        {
            LoadTicketingInfo(this, EventArgs.Empty);
        };
        _bwLoadTicketingInfo.RunWorkerCompleted += LoadTicketingInfoCompleted;

        _bwSubmittingTicket.DoWork += (_, _) => { SubmittingTicket(this, EventArgs.Empty); };
        _bwSubmittingTicket.RunWorkerCompleted += SubmittingTicketCompleted;

        Load += (_, _) => { LoadTicketingView(); };

        bPSubmitTicket.Click += (_, _) =>
        {
            TicketTitle = tBTicketTitle.Text;
            TicketMessage = tBMTicketMessage.Text;

            // The placeholder text maps to an empty name. Both selections are looked up before
            // validation runs, so even a rejected click overwrites AgencySelected and
            // FormTicketSelected. The lookup needs a non-null list, which
            // LoadTicketingInfoCompleted guarantees after a failed load.
            var agencyName = cBAgency.Text == Project.Combobox_SelectItem ? string.Empty : cBAgency.Text;
            AgencySelected = AgencyResultItems.FirstOrDefault(p => p.agencyName__C == agencyName);

            var formTicketName = cBFormTicket.Text == Project.Combobox_SelectItem ? string.Empty : cBFormTicket.Text;
            FormTicketSelected = FormTicketItems.FirstOrDefault(p => p.FormName == formTicketName);

            // Checks run in order (name, agency, form, title, message), and the first failure
            // shows a message and stops. The contact name rejects only an exact empty string, so
            // whitespace passes, unlike the title and message.
            if (tBContactFullName.Text.Equals(string.Empty))
            {
                UtilsDesktopApp.ShowMessage("Enter contact name !");
                return;
            }

            if (agencyName.Equals(string.Empty))
            {
                UtilsDesktopApp.ShowMessage("Please select an agency.");
                return;
            }

            if (formTicketName.Equals(string.Empty))
            {
                UtilsDesktopApp.ShowMessage("Please select a ticket form.");
                return;
            }

            if (string.IsNullOrWhiteSpace(TicketTitle))
            {
                UtilsDesktopApp.ShowMessage("Please enter a ticket title.");
                return;
            }

            if (string.IsNullOrWhiteSpace(TicketMessage))
            {
                UtilsDesktopApp.ShowMessage("Please enter your message.");
                return;
            }

            // Storing the new name makes it the baseline, so a later submit with the same text
            // reports no change.
            if (FullName != tBContactFullName.Text)
            {
                FullName = tBContactFullName.Text;
                IsFullNameChange = true;
            }
            else
            {
                IsFullNameChange = false;
            }

            // The button stays disabled until SubmittingTicketCompleted, so RunWorkerAsync is not
            // called while the worker is still busy.
            bPSubmitTicket.Enabled = false;
            progressPanelPb1.Visible = true;

            _bwSubmittingTicket.RunWorkerAsync();
        };

        bPAttachFile.Click += (_, _) =>
        {
            using OpenFileDialog dialog = new();
            dialog.Multiselect = true;
            dialog.Filter =
                @"Allowed files (*.pdf;*.xlsx;*.txt;*.zip;*.rar;*.png)|*.pdf;*.xlsx;*.txt;*.zip;*.rar;*.png|PDF files (*.pdf)|*.pdf|Excel files (*.xlsx)|*.xlsx|Text files (*.txt)|*.txt|ZIP files (*.zip)|*.zip|RAR files (*.rar)|*.rar|PNG images (*.png)|*.png|All files (*.*)|*.*";

            if (dialog.ShowDialog() != DialogResult.OK) return;

            FilesDictionary ??= new Dictionary<string, (string, long)>();

            // Each file is checked for size, then extension, then the count limit, then a
            // duplicate name. A size or extension failure skips only that file, but reaching two
            // attachments ends the loop. For example, with one file attached and three valid files
            // chosen, the first is added and the second triggers the limit message, so the third
            // is never examined.
            foreach (var fileName in dialog.FileNames)
            {
                var name = Path.GetFileName(fileName);
                var size = new FileInfo(fileName).Length;
                var check = new FileInfo(fileName).Length;

                string[] allowedExtensions = [".pdf", ".xlsx", ".txt", ".zip", ".rar", ".png"];

                if (check > MaxSingleFileSize)
                {
                    UtilsDesktopApp.ShowMessage($"File size cannot exceed 10 MB.");
                    continue;
                }

                var ext = Path.GetExtension(fileName).ToLowerInvariant();
                if (!allowedExtensions.Contains(ext))
                {
                    UtilsDesktopApp.ShowMessage($"This file type is not allowed.");
                    continue;
                }

                if (FilesDictionary.Count >= 2)
                {
                    UtilsDesktopApp.ShowMessage("You can select up to 2 files only.");
                    return;
                }

                if (FilesDictionary.ContainsKey(name))
                {
                    UtilsDesktopApp.ShowMessage($"File '{name}' already attached.",
                        icon: MessageBoxIcon.Information);
                    continue;
                }

                if (!FilesDictionary.ContainsKey(name)) FilesDictionary[name] = (fileName, size);

                // The size is shown in whole kilobytes by integer division, so 1,536 bytes shows
                // "1 KB". The width leaves room for the 5-pixel margins.
                UcAttachFile uc = new(name, $"{size / 1024} KB")
                    { Width = _flowLayoutPanelFiles.ClientSize.Width - 10, Height = 45, Margin = new Padding(5) };
                uc.DeleteRequested += Uc_DeleteRequested;
                _flowLayoutPanelFiles.Controls.Add(uc);
            }
        };

        tBMTicketMessage.KeyPress += (_, e) =>
        {
            // Text direction is decided only by the first key typed into an empty box. Characters
            // that are neither Persian nor Latin letters, such as digits or spaces, leave the
            // direction unchanged.
            if (tBMTicketMessage.Text.Length > 0)
            {
                return;
            }

            if (IsPersianChar(e.KeyChar))
            {
                tBMTicketMessage.RightToLeft = RightToLeft.Yes;
            }
            else if (IsEnglishChar(e.KeyChar))
            {
                tBMTicketMessage.RightToLeft = RightToLeft.No;
            }
        };
    }
    
    

    private void LoadTicketingView()
    {
        // Clears the combo items before the worker refills them, because
        // LoadTicketingInfoCompleted only appends.
        cBAgency.Properties.Items.Clear();
        cBAgency.Text = Project.Combobox_SelectItem;
        cBFormTicket.Properties.Items.Clear();
        cBFormTicket.Text = Project.Combobox_SelectItem;
        tBTicketTitle.Text = string.Empty;
        tBMTicketMessage.Text = string.Empty;
        _flowLayoutPanelFiles.Controls.Clear();
        FilesDictionary?.Clear();
        _bwLoadTicketingInfo.RunWorkerAsync();
    }
    
    private void LoadTicketingInfoCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        progressPanelPb1.Visible = false;
        // After a failure, any lists already set are kept and missing ones become empty, so the
        // lookups in the submit click still have a list to search.
        if (e.Error != null)
        {
            AgencyResultItems ??= new List<AgencyResultItem>();
            FormTicketItems ??= new List<FormTicketItem>();
            UtilsDesktopApp.ShowMessage("Ticketing information could not be loaded. Please try again.");
        }
        if (AgencyResultItems != null)
            foreach (var agency in AgencyResultItems)
                cBAgency.Properties.Items.Add(agency.agencyName__C);

        if (FormTicketItems != null)
            foreach (var ticketItem in FormTicketItems)
                cBFormTicket.Properties.Items.Add(ticketItem.FormName);

        // The loaded name becomes the baseline for IsFullNameChange.
        tBContactFullName.Text = FullName;
    }
    
    
    private void SubmittingTicketCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        bPSubmitTicket.Enabled = true;
        progressPanelPb1.Visible = false;
        // Both IsTicketSubmitted and ErrorMessage are read as the submit handler left them.
        if (IsTicketSubmitted)
        {
            UtilsDesktopApp.ShowMessage("Ticket submitted", icon: MessageBoxIcon.Information);
            // A success reruns the full reset, clearing the attachments and fetching the lists
            // again.
            LoadTicketingView();
        }
        else
        {
            if (string.IsNullOrEmpty(ErrorMessage))
                ErrorMessage = "The ticket could not be submitted at this time. Please try again .";
            UtilsDesktopApp.ShowMessage(ErrorMessage);
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Creates a borderless, docked MDI child when there is no instance or the last one was
    /// disposed. Otherwise it restores a minimized window and brings it to the front.
    /// parentContainer is used only when a new instance is created.
    /// </summary>
    public static TicketingView GetInstance(MainView parentContainer)
    {
        if (_instance is null || _instance.IsDisposed)
        {
            _instance = new TicketingView
            {
                MdiParent = parentContainer,
                FormBorderStyle = FormBorderStyle.None,
                Dock = DockStyle.Fill
            };
        }
        else
        {
            if (_instance.WindowState == FormWindowState.Minimized) _instance.WindowState = FormWindowState.Normal;
            _instance.BringToFront();
        }

        return _instance;
    }

    private void Uc_DeleteRequested(object sender, string fileName)
    {
        // The dictionary entry is removed by name before the sender is checked, so it goes even
        // when the sender is not a UcAttachFile.
        FilesDictionary?.Remove(fileName);
        if (sender is not UcAttachFile uc) return;
        _flowLayoutPanelFiles.Controls.Remove(uc);
        uc.Dispose();
    }

    bool IsPersianChar(char c)
    {
        // Tests for the Unicode Arabic block, U+0600 to U+06FF, which contains the Persian letters
        // along with the rest of that block.
        return c >= '\u0600' && c <= '\u06FF';
    }

    bool IsEnglishChar(char c)
    {
        // Matches only ASCII Latin letters.
        return c is >= 'a' and <= 'z' or >= 'A' and <= 'Z';
    }

    #endregion

    #region Share Methods

    /// <summary>
    /// Explicit interface implementation that forwards to Form.Show.
    /// </summary>
    void ITicketingView.Show()
    {
        Show();
    }

    #endregion
}
