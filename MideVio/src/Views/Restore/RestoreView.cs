/*
 * A dialog for restoring a backup job's files. It offers two ways to pick files: a checkbox tree
 * that loads its folders only when they are expanded, and a panel of cards filled by a search.
 * Loading job data, searching and restoring are handed off by raising the LoadJobData, Search and
 * RestoreFile events on background workers. Whatever handles those events fills properties such as
 * JobDto, FileNodes, SearchListFile, IsSuccessful and Message, and the completion handlers read
 * them on the UI thread. A restore gathers the DTOs of checked file nodes and selected cards into
 * one set and turns them into transfer items. It then asks for a target folder, and for a PEM
 * private key when only a public key is set.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using PB_Components;
using MideVio.Models.DTO.Restore;
using MideVio.Presenters.Common;
using MideVio.Views.UserControls.Restore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace MideVio.Views.Restore;

public class RestoreView : Form, IRestoreView
{
    /// <summary>
    /// Filled by the Search handler and turned into cards by LoadItemSearch; cleared whenever the
    /// user switches between full and incremental backup.
    /// </summary>
    public List<MideVio.Models.DTO.JobLog.GetJobLogDto> SearchListFile { get; set; } = new();
    /// <summary>
    /// Rebuilt from SelectedJobLogForRestore on each Restore click, before the RestoreFile handler
    /// runs.
    /// </summary>
    public List<EltaZa.Transfer.Models.TransferItem> ListOfSelectedTransferItem { get; set; } = new();
    /// <summary>
    /// Cards are created in LoadItemSearch and attached to the flow panel only in
    /// LoadItemSearchCompleted, so this list holds them in between.
    /// </summary>
    private readonly List<UcItemRestoreCardView> _itemRestoreCardView = new();
    /// <summary>
    /// A set, so a file that is both checked in the tree and selected as a card is counted once
    /// when the DTO instance or its equality matches.
    /// </summary>
    public HashSet<MideVio.Models.DTO.JobLog.GetJobLogDto> SelectedJobLogForRestore { get; set; } = new();
    /// <summary>
    /// Trimmed on read, so surrounding spaces never reach the search handler.
    /// </summary>
    public string SearchValue
    {
        get => txtSearch.Text.Trim();
        set => txtSearch.Text = value;
    }
    public MideVio.Models.DTO.Job.JobDto JobDto { get; set; }
    public List<Models.DTO.JobLog.GetRootJobLogDto> RootJobLogDto { get; set; }
    public List<FileNode> FileNodes { get; set; }
    public List<MideVio.Models.DTO.JobLog.GetJobLogDto> AllJobLog { get; set; }
    public bool IsExpire { get; set; }
    public string PublicKey { get; set; }
    public string PrivateKey { get; set; }
    public string SaveFilePath { get; set; }
    /// <summary>
    /// The job whose data LoadJobData loads: ParentJobId for full backups, or SubsetJobId for
    /// incremental ones, which becomes 0 when SubsetJobId is null.
    /// </summary>
    public int CurrentJobId { get; set; }
    public int ParentJobId { get; set; }
    public int? SubsetJobId { get; set; }
    public bool IsSuccessful { get; set; }
    public string Message { get; set; }
    public bool convertToMbox { get; set; }
    public event EventHandler LoadJobData;
    public event EventHandler Search;
    public event EventHandler RestoreFile;

    /// <summary>
    /// The explicit interface member lets callers holding only IRestoreView open the form modally;
    /// base.ShowDialog blocks until the form closes.
    /// </summary>
    void IRestoreView.ShowDialog()
    {
        base.ShowDialog();
    }

    /// <summary>
    /// Each worker is started only when it is not busy, and all four are disposed in the Closed
    /// handler.
    /// </summary>
    private readonly BackgroundWorker _bwLoadJobData;
    private readonly BackgroundWorker _bwSearch;
    private readonly BackgroundWorker _bwLoadItemSearch;
    private readonly BackgroundWorker _bwRestore;
    private readonly FlowLayoutPanel _flowLayoutPanel;

    private IContainer components;
    private ColumnHeader columnHeaderSelectAll;
    private DevExpress.XtraEditors.SidePanel sidePanelUp;
    private PanelPb panelPb1;
    private ButtonPb btnSearchFile;
    private TextBoxPb txtSearch;
    private DevExpress.XtraEditors.SidePanel sidePanelTreeView;
    public TreeList treeListDirecotory;
    private LabelPb lblJobName;
    private LabelPb labelPb1;
    private DevExpress.XtraEditors.SidePanel sidePanelItem;
    private ButtonPb btnRestore;
    private ProgressPanelPb progressPanelPb;
    private ButtonPb btnShowIncrementalBackup;
    private ButtonPb btnShowFullBackup;
    public CheckBoxPb CBConvertToMbox;

    public RestoreView()
    {
        // The workers must exist before InitializeViewEvents attaches handlers to them.
        _bwLoadJobData = new BackgroundWorker();
        _bwSearch = new BackgroundWorker();
        _bwLoadItemSearch = new BackgroundWorker();
        _bwRestore = new BackgroundWorker();
        InitializeComponent();
        InitializeViewEvents();



        // Columns follow the order of the value arrays given to AppendNode: 0 is the display name
        // (visible), 1 the full path, 2 the folder flag and 3 the job log DTO; the GetValue(1),
        // GetValue(2) and GetValue(3) calls depend on this order.
        TreeListColumn treeListColumn1 = new TreeListColumn();
        treeListColumn1.Visible = true;
        treeListDirecotory.Columns.Add(treeListColumn1);

        // Key
        TreeListColumn treeListColumn2 = new TreeListColumn();
        treeListColumn2.Visible = false;
        treeListDirecotory.Columns.Add(treeListColumn2);

        // IsFolder
        TreeListColumn treeListColumn3 = new TreeListColumn();
        treeListColumn3.Visible = false;
        treeListDirecotory.Columns.Add(treeListColumn3);


        // Hidden column whose DTO value GetCheckedNodeValues reads back for restore.
        TreeListColumn treeListColumn4 = new TreeListColumn();
        treeListColumn4.Visible = false;
        treeListDirecotory.Columns.Add(treeListColumn4);

        // Holds the search result cards, wraps them left to right and scrolls when they overflow
        // the side panel.
        _flowLayoutPanel = new FlowLayoutPanel
        {
            Dock = DockStyle.Fill,
            AutoScroll = true,
            Padding = new Padding(25, 10, 10, 10),
            WrapContents = true,
            FlowDirection = FlowDirection.LeftToRight,
        };
        sidePanelItem.Controls.Add(_flowLayoutPanel);

    }
    /// <summary>
    /// Root nodes are entries with a null ParentRoot, deduplicated by name and sorted by descending
    /// JobLogId; in LINQ ordering a null id is the smallest value, so those roots come last.
    /// </summary>
    public void InitializeTreeView()
    {
        treeListDirecotory.ClearNodes();
        var results = FileNodes
            .Where(p => p.ParentRoot is null)
            .DistinctBy(p => p.Name)
            .OrderByDescending(p => p.JobLogDto?.JobLogId);

        foreach (var fileNode in results)
        {

            var isDirectory = fileNode.IsFolder;
            // Shows only the last path segment: a name of "backup/docs" is displayed as "docs",
            // while the full name goes into column 1 as the lookup key.
            var rootNode = treeListDirecotory.AppendNode(new object[] { fileNode.Name.Split('/').Last(), fileNode.Name, isDirectory, fileNode.JobLogDto }, null);
            // The dummy is appended before any real child, so it sits at index 0, which is where
            // HasDummyNode looks for it.
            AddDummyNode(rootNode);
            var childNodes = FileNodes
                .Where(p => p.ParentRoot == fileNode.Name)
                .DistinctBy(p => p.Name)
                .OrderByDescending(p => p.IsFolder).ToList();

            // The Select appends every direct child to the tree as a side effect while the foreach
            // enumerates it, and the Where then passes only folder nodes on to receive a dummy.
            // Because the dummy added above is still first, the first expand of the root clears
            // these children and reloads them in BeforeExpand.
            foreach (var childNode in childNodes.Select(node => new
            {
                node,
                parentNode = treeListDirecotory.AppendNode(new object[] { node.Name, node.ParentRoot + "/" + node.Name, node.IsFolder, node.JobLogDto }, rootNode)
            }).Where(c => c.node.IsFolder).Select(c => c.parentNode))
            {
                AddDummyNode(childNode);
            }
        }
        treeListDirecotory.BeforeExpand += TreeListDirectory_BeforeExpand;
        treeListDirecotory.AfterCheckNode += TreeListDirectory_AfterCheckNode;
        treeListDirecotory.CustomDrawNodeCell += TreeListDirectory_CustomDrawNodeCell;
    }

    /// <summary>
    /// Nodes that have any child, including a lone dummy, are drawn bold at 9 pt, and leaf files
    /// regular at 8.5 pt; the second assignment overrides the first.
    /// </summary>
    private void TreeListDirectory_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
    {
        e.Appearance.Font = new Font(Project.Project_Font, 9f, FontStyle.Bold);
        e.Appearance.Font = e.Node.HasChildren
            ? new Font(Project.Project_Font, 9f, FontStyle.Bold)
            : new Font(Project.Project_Font, 8.5f, FontStyle.Regular);
    }

    /// <summary>
    /// Unchecking a node with children unchecks its whole subtree, while unchecking a leaf unchecks
    /// only its direct parent. Checking cascades only to expanded nodes, because a collapsed folder
    /// may hold nothing but its dummy.
    /// </summary>
    private void TreeListDirectory_AfterCheckNode(object sender, NodeEventArgs e)
    {
        switch (e.Node.CheckState)
        {
            case CheckState.Unchecked:
                if (e.Node.HasChildren)
                {
                    UncheckAllChildNodes(e.Node);
                    return;
                }
                UncheckParentNode(e.Node);
                break;
            case CheckState.Checked:
                if (e.Node.Expanded)
                {
                    CheckAllChildNodes(e.Node, true);
                }
                break;
        }
    }

    /// <summary>
    /// Goes up one level only; grandparents keep their state.
    /// </summary>
    private void UncheckParentNode(TreeListNode node)
    {
        var parentNode = node.ParentNode;
        if (parentNode is not null)
        {
            parentNode.CheckState = CheckState.Unchecked;
        }

    }

    /// <summary>
    /// Recurses depth first, giving every descendant the same state.
    /// </summary>
    private void CheckAllChildNodes(TreeListNode node, bool check)
    {
        foreach (TreeListNode childNode in node.Nodes)
        {
            childNode.CheckState = check ? CheckState.Checked : CheckState.Unchecked;
            if (childNode.HasChildren)
            {
                CheckAllChildNodes(childNode, check);
            }
        }

    }

    private void UncheckAllChildNodes(TreeListNode node)
    {
        foreach (TreeListNode childNode in node.Nodes)
        {
            childNode.CheckState = CheckState.Unchecked;
            if (childNode.HasChildren)
            {
                UncheckAllChildNodes(childNode);
            }
        }

    }

    /// <summary>
    /// Loads children lazily, and only while the first child is the dummy. It clears the node and
    /// appends the entries whose ParentRoot equals this node's full path, folders first, each
    /// folder getting its own dummy. After that no dummy is left, so later expands change nothing.
    /// </summary>
    private void TreeListDirectory_BeforeExpand(object sender, BeforeExpandEventArgs e)
    {
        var parentNode = e.Node;
        if (!HasDummyNode(parentNode)) { return; }
        parentNode.Nodes.Clear();
        var directoryPath = parentNode.GetValue(1).ToString();
        if (directoryPath is null) return;
        foreach (var directory in FileNodes.Where(p => p.ParentRoot == directoryPath).DistinctBy(p => p.Name).OrderByDescending(p => p.IsFolder).ToList())
        {
            var isDirectory = directory.IsFolder;
            var subNode = treeListDirecotory.AppendNode(new object[] { directory.Name, directory.ParentRoot + "/" + directory.Name, directory.IsFolder, directory.JobLogDto }, parentNode);
            if (isDirectory)
            {
                AddDummyNode(subNode);
            }
        }
    }

    /// <summary>
    /// The placeholder fills only the display column, so its path, folder flag and DTO columns stay
    /// empty.
    /// </summary>
    private void AddDummyNode(TreeListNode node)
    {
        treeListDirecotory.AppendNode(new object[] { "Loading..." }, node);
    }

    /// <summary>
    /// Only the first child is checked, which works because every dummy is appended before any real
    /// child.
    /// </summary>
    private bool HasDummyNode(TreeListNode node)
    {
        return node.Nodes.Count > 0 && node.Nodes[0].GetValue(0).ToString() == "Loading...";
    }





    /// <summary>
    /// Adds to the set without clearing it; the Restore click clears it beforehand.
    /// </summary>
    public void GetAllCheckedNodeValues()
    {
        foreach (TreeListNode rootNode in treeListDirecotory.Nodes)
        {
            var allValues = GetCheckedNodeValues(rootNode);
            foreach (var value in allValues)
            {
                SelectedJobLogForRestore.Add(value);
            }
        }
    }


    /// <summary>
    /// A node adds its DTO only when it is checked and is not a folder, and then the walk goes into
    /// every child. A checked folder therefore yields only its checked descendants, and files under
    /// a folder that was never expanded are not in the tree and are not collected.
    /// </summary>
    private IEnumerable<MideVio.Models.DTO.JobLog.GetJobLogDto> GetCheckedNodeValues(TreeListNode node)
    {
        var checkedValues = new List<MideVio.Models.DTO.JobLog.GetJobLogDto>();

        if (node.CheckState == CheckState.Checked && !(bool)node.GetValue(2))
        {
            checkedValues.Add((MideVio.Models.DTO.JobLog.GetJobLogDto)node.GetValue(3));
        }
        foreach (TreeListNode childNode in node.Nodes)
        {
            checkedValues.AddRange(GetCheckedNodeValues(childNode));
        }
        return checkedValues;
    }


    private void InitializeViewEvents()
    {
        Closed += (_, _) =>
        {
            _bwLoadJobData.Dispose();
            _bwSearch.Dispose();
            _bwLoadItemSearch.Dispose();
            _bwRestore.Dispose();
        };

        // DoWork runs on a pool thread, so the event handler's results travel through the view's
        // properties and are applied to controls in the RunWorkerCompleted handler.
        _bwLoadJobData.DoWork += (_, _) => LoadJobData.Invoke(this, EventArgs.Empty);
        _bwLoadJobData.RunWorkerCompleted += LoadJobDataCompleted;

        // First load when the form is shown; Restore stays disabled until LoadJobDataCompleted
        // enables it again.
        Load += (_, _) =>
        {
            if (_bwLoadJobData.IsBusy) { return; }
            btnRestore.Enabled = false;
            progressPanelPb.Visible = true;
            _bwLoadJobData.RunWorkerAsync();
        };


        // Switches to the parent job, highlights this button, removes the old search results and
        // cards, and reloads the job; the tree is rebuilt when loading completes.
        btnShowFullBackup.Click += (_, _) =>
        {
            if (_bwLoadJobData.IsBusy) { return; }
            btnRestore.Enabled = false;
            progressPanelPb.Visible = true;
            CurrentJobId = ParentJobId;
            btnShowFullBackup.Appearance.Font = new Font(Project.Project_Font, 9f, FontStyle.Bold);
            btnShowFullBackup.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnShowIncrementalBackup.Appearance.Font = new Font(Project.Project_Font, 8.5f);
            btnShowIncrementalBackup.Appearance.BackColor = Color.Transparent;
            SearchListFile.Clear();
            _flowLayoutPanel.Controls.Clear();
            _itemRestoreCardView.Clear();
            _bwLoadJobData.RunWorkerAsync();
        };

        btnShowIncrementalBackup.Click += (_, _) =>
        {
            if (_bwLoadJobData.IsBusy) { return; }
            btnRestore.Enabled = false;
            progressPanelPb.Visible = true;
            // The incremental button is visible only when SubsetJobId is set (see
            // LoadJobDataCompleted), so the default of 0 is reached only by direct calls.
            CurrentJobId = SubsetJobId.GetValueOrDefault();
            btnShowIncrementalBackup.Appearance.Font = new Font(Project.Project_Font, 9f, FontStyle.Bold);
            btnShowIncrementalBackup.Appearance.BackColor = Color.FromArgb(93, 151, 147);
            btnShowFullBackup.Appearance.Font = new Font(Project.Project_Font, 8.5f);
            btnShowFullBackup.Appearance.BackColor = Color.Transparent;
            SearchListFile.Clear();
            _flowLayoutPanel.Controls.Clear();
            _itemRestoreCardView.Clear();
            _bwLoadJobData.RunWorkerAsync();
        };


        _bwSearch.DoWork += (_, _) => Search.Invoke(this, EventArgs.Empty);
        _bwSearch.RunWorkerCompleted += SearchCompleted;


        btnSearchFile.Click += (_, _) => { SearchClick(); };
        // Pressing Enter in the search box does the same as clicking the search button.
        txtSearch.KeyDown += (_, e) => { if (e.KeyCode == Keys.Enter) { SearchClick(); } };

        // Cards are built in DoWork and attached to the panel in the completion handler.
        _bwLoadItemSearch.DoWork += (_, _) => LoadItemSearch();
        _bwLoadItemSearch.RunWorkerCompleted += LoadItemSearchCompleted;

        _bwRestore.DoWork += (_, _) => RestoreFile.Invoke(this, EventArgs.Empty);
        _bwRestore.RunWorkerCompleted += RestoreCompleted;

        // The steps run in this order: busy and expiry checks, rebuild of the selection from the
        // tree and the cards, mapping to transfer items, confirmation, target folder, optional
        // private key, and finally the restore worker.
        btnRestore.Click += (_, _) =>
        {
            if (_bwRestore.IsBusy)
            {
                UtilsDesktopApp.ShowMessage("The system is restoring the file, please wait!", "SyvoLor Desktop", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Exclamation);
                return;
            }

            if (IsExpire)
            {
                UtilsDesktopApp.ShowMessage("Your credit has expired!", "SyvoLor Desktop", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
                return;
            }

            SelectedJobLogForRestore.Clear();
            GetAllCheckedNodeValues();
            GetSelectedItemSearch();
            ListOfSelectedTransferItem.Clear();
            // Name is the last segment of RemoteFilePath: "/home/u/mail.eml" gives "mail.eml". A
            // null DTO produces an item whose Name, FullName and Key are null.
            var selectedJobLogDtoItems = SelectedJobLogForRestore.Select(item => new EltaZa.Transfer.Models.TransferItem()
            {
                Name = item is null ? null : item.RemoteFilePath.Split('/').Last(),
                FullName = item?.RemoteFilePath,
                ObjectType = EltaZa.Transfer.Enums.ObjectType.File,
                Key = item?.Key
            });
            foreach (var item in selectedJobLogDtoItems)
            {
                ListOfSelectedTransferItem.Add(item);
            }
            // Zero when no file node is checked and no card is selected.
            if (ListOfSelectedTransferItem.Count == 0)
            {
                UtilsDesktopApp.ShowMessage("No items have been selected for restore!", "SyvoLor Desktop", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Exclamation);
                return;
            }

            var result = UtilsDesktopApp.ShowMessage("Are you sure to restore the selected files?\n\nPlease specify the storage location of the selected files!", "SyvoLor Desktop", buttons: MessageBoxButtons.YesNo, icon: MessageBoxIcon.Question);

            if (result != DialogResult.Yes) { return; }

            using var fbd = new FolderBrowserDialog();

            fbd.ShowNewFolderButton = true;
            if (fbd.ShowDialog() == DialogResult.OK)
                SaveFilePath = fbd.SelectedPath;
            else
            {
                UtilsDesktopApp.ShowMessage("No path has been selected!", "SyvoLor Desktop", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Exclamation);
                return;
            }
            // A PEM file is asked for only when a public key exists and no private key has been
            // loaded yet. Cancelling aborts the restore. The text that is read is kept in
            // PrivateKey, so later restores from this form do not ask again.
            if (!PublicKey.Equals(string.Empty) && PrivateKey.Equals(string.Empty))
            {
                using var openFileDialog = new OpenFileDialog();
                openFileDialog.Title = "Select your private key to restore the file";
                openFileDialog.Filter = "Private Key .pem|*.pem";
                if (openFileDialog.ShowDialog() != DialogResult.OK) { return; }
                using var sr = File.OpenText(openFileDialog.FileName);
                PrivateKey = sr.ReadToEnd();
            }




            // The progress panel stays visible and Restore stays disabled until RestoreCompleted.
            progressPanelPb.Visible = true;
            btnRestore.Enabled = false;
            _bwRestore.RunWorkerAsync();
            convertToMbox = CBConvertToMbox.Checked;

        };
    }
    /// <summary>
    /// Only cards whose panel Tag holds a job log DTO and whose IsSelected is true are added.
    /// </summary>
    private void GetSelectedItemSearch()
    {

        foreach (var item in _itemRestoreCardView)
        {
            if (item.pnlMain.Tag is MideVio.Models.DTO.JobLog.GetJobLogDto getJobLogDto)
            {
                if (item.IsSelected)
                {
                    SelectedJobLogForRestore.Add(getJobLogDto);
                }
            }
        }
    }
    /// <summary>
    /// Shows each path relative to its root by removing RemoteRootFilePath: root "/data" and path
    /// "/data/a/b.txt" display "/a/b.txt". Replace removes every occurrence of the root, not only a
    /// leading one.
    /// </summary>
    private void LoadItemSearch()
    {
        foreach (var item in SearchListFile)
        {
            var ucCardListFile = new UcItemRestoreCardView
            {
                pnlMain = { Text = item.JobLogId.ToString(), Tag = item },
                lblFileName = { Text = item.RemoteFileName },
                lbllFilePath = { Text = item.RemoteFilePath.Replace(item.RemoteRootFilePath, "") },
                lblFileSize = { Text = item.FileSize }
            };
            _itemRestoreCardView.Add(ucCardListFile);
        }
    }
    /// <summary>
    /// All cards are attached in one AddRange once building has finished.
    /// </summary>
    private void LoadItemSearchCompleted(object sender, RunWorkerCompletedEventArgs e)
    {

        progressPanelPb.Visible = false;
        _flowLayoutPanel.Controls.AddRange(_itemRestoreCardView.ToArray());
    }
    /// <summary>
    /// A blank or whitespace-only search is ignored, and only one search runs at a time.
    /// </summary>
    private void SearchClick()
    {
        if (_bwSearch.IsBusy)
        {
            UtilsDesktopApp.ShowMessage("The software is searching for a previous request, please wait!", "SyvoLor Desktop", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Exclamation);
            return;
        }
        if (txtSearch.Text.Trim().Equals(string.Empty)) { return; }
        progressPanelPb.Visible = true;
        _bwSearch.RunWorkerAsync();

    }
    /// <summary>
    /// The message text comes from the RestoreFile handler, and IsSuccessful picks either an
    /// information or an error icon.
    /// </summary>
    private void RestoreCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        progressPanelPb.Visible = false;
        btnRestore.Enabled = true;

        if (IsSuccessful)
        {
            UtilsDesktopApp.ShowMessage(Message, "SyvoLor Desktop", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Information);
        }
        else
        {
            UtilsDesktopApp.ShowMessage(Message, "SyvoLor Desktop", buttons: MessageBoxButtons.OK, icon: MessageBoxIcon.Error);
        }
    }
    /// <summary>
    /// If the card worker is still busy, these results get no new cards; otherwise the old cards
    /// are dropped before the new ones are built.
    /// </summary>
    private void SearchCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        if (_bwLoadItemSearch.IsBusy) { return; }
        _flowLayoutPanel.Controls.Clear();
        _itemRestoreCardView.Clear();
        _bwLoadItemSearch.RunWorkerAsync();
    }

    /// <summary>
    /// Shows the job name, shows the incremental button only when a subset job exists and the mbox
    /// option only for the "Email" source type, then rebuilds the tree from FileNodes.
    /// </summary>
    private void LoadJobDataCompleted(object sender, RunWorkerCompletedEventArgs e)
    {

        progressPanelPb.Visible = false;
        btnRestore.Enabled = true;
        lblJobName.Text = JobDto.JobName;
        btnShowIncrementalBackup.Visible = SubsetJobId is not null;
        CBConvertToMbox.Visible = JobDto.SourceType == "Email";
        InitializeTreeView();
    }

    /// <summary>
    /// Disposes the designer container that owns the components created in InitializeComponent.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: a top bar with the search, restore and backup-type controls, the tree
    /// docked on the left, and the card panel filling the rest.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        sidePanelUp = new DevExpress.XtraEditors.SidePanel();
        panelPb1 = new PanelPb(components);
        CBConvertToMbox = new CheckBoxPb(components);
        btnShowIncrementalBackup = new ButtonPb(components);
        btnShowFullBackup = new ButtonPb(components);
        progressPanelPb = new ProgressPanelPb(components);
        btnRestore = new ButtonPb(components);
        lblJobName = new LabelPb(components);
        labelPb1 = new LabelPb(components);
        btnSearchFile = new ButtonPb(components);
        txtSearch = new TextBoxPb(components);
        sidePanelTreeView = new DevExpress.XtraEditors.SidePanel();
        treeListDirecotory = new TreeList();
        sidePanelItem = new DevExpress.XtraEditors.SidePanel();
        sidePanelUp.SuspendLayout();
        panelPb1.SuspendLayout();
        ((ISupportInitialize)txtSearch.Properties).BeginInit();
        sidePanelTreeView.SuspendLayout();
        ((ISupportInitialize)treeListDirecotory).BeginInit();
        SuspendLayout();
        // 
        // sidePanelUp
        // 
        sidePanelUp.AllowResize = false;
        sidePanelUp.BorderThickness = 0;
        sidePanelUp.Controls.Add(panelPb1);
        sidePanelUp.Dock = DockStyle.Top;
        sidePanelUp.Location = new Point(0, 0);
        sidePanelUp.Margin = new Padding(2);
        sidePanelUp.Name = "sidePanelUp";
        sidePanelUp.Size = new Size(1305, 90);
        sidePanelUp.TabIndex = 32;
        sidePanelUp.Text = "sidePanel1";
        // 
        // panelPb1
        // 
        panelPb1.BackColor = Color.Transparent;
        panelPb1.BorderColor = Color.FromArgb(93, 151, 147);
        panelPb1.BorderColorBlue = 147;
        panelPb1.BorderColorGreen = 151;
        panelPb1.BorderColorRed = 93;
        panelPb1.Controls.Add(CBConvertToMbox);
        panelPb1.Controls.Add(btnShowIncrementalBackup);
        panelPb1.Controls.Add(btnShowFullBackup);
        panelPb1.Controls.Add(progressPanelPb);
        panelPb1.Controls.Add(btnRestore);
        panelPb1.Controls.Add(lblJobName);
        panelPb1.Controls.Add(labelPb1);
        panelPb1.Controls.Add(btnSearchFile);
        panelPb1.Controls.Add(txtSearch);
        panelPb1.Dock = DockStyle.Fill;
        panelPb1.Location = new Point(0, 0);
        panelPb1.Margin = new Padding(2);
        panelPb1.Name = "panelPb1";
        panelPb1.Size = new Size(1305, 90);
        panelPb1.TabIndex = 34;
        // 
        // CBConvertToMbox
        // 
        CBConvertToMbox.BackColor = Color.FromArgb(242, 243, 247);
        CBConvertToMbox.FlatStyle = FlatStyle.Flat;
        CBConvertToMbox.Font = new Font(Project.Project_Font, 8.5f);
        CBConvertToMbox.ForeColor = Color.FromArgb(60, 98, 95);
        CBConvertToMbox.Location = new Point(451, 42);
        CBConvertToMbox.Name = "CBConvertToMbox";
        CBConvertToMbox.Padding = new Padding(10);
        CBConvertToMbox.Size = new Size(157, 43);
        CBConvertToMbox.TabIndex = 46;
        CBConvertToMbox.Text = "Convert to mbox";
        CBConvertToMbox.UseVisualStyleBackColor = false;
        CBConvertToMbox.Visible = false;
        // 
        // btnShowIncrementalBackup
        // 
        btnShowIncrementalBackup.Appearance.BackColor = Color.Transparent;
        btnShowIncrementalBackup.Appearance.Font = new Font(Project.Project_Font, 8.5f);
        btnShowIncrementalBackup.Appearance.Options.UseBackColor = true;
        btnShowIncrementalBackup.Appearance.Options.UseFont = true;
        btnShowIncrementalBackup.Location = new Point(244, 47);
        btnShowIncrementalBackup.Margin = new Padding(2);
        btnShowIncrementalBackup.Name = "btnShowIncrementalBackup";
        btnShowIncrementalBackup.Size = new Size(182, 38);
        btnShowIncrementalBackup.TabIndex = 45;
        btnShowIncrementalBackup.Text = "Incremental Backup";
        // 
        // btnShowFullBackup
        // 
        btnShowFullBackup.Appearance.BackColor = Color.FromArgb(93, 151, 147);
        btnShowFullBackup.Appearance.Font = new Font(Project.Project_Font, 9f, FontStyle.Bold);
        btnShowFullBackup.Appearance.Options.UseBackColor = true;
        btnShowFullBackup.Appearance.Options.UseFont = true;
        btnShowFullBackup.Location = new Point(11, 48);
        btnShowFullBackup.Margin = new Padding(2);
        btnShowFullBackup.Name = "btnShowFullBackup";
        btnShowFullBackup.Size = new Size(196, 38);
        btnShowFullBackup.TabIndex = 44;
        btnShowFullBackup.Text = "Full Backup";
        // 
        // progressPanelPb
        // 
        progressPanelPb.Appearance.BackColor = Color.Transparent;
        progressPanelPb.Appearance.Options.UseBackColor = true;
        progressPanelPb.AppearanceCaption.Font = new Font(Project.Project_Font, 8f);
        progressPanelPb.AppearanceCaption.Options.UseFont = true;
        progressPanelPb.AppearanceDescription.Font = new Font(Project.Project_Font, 7.5f);
        progressPanelPb.AppearanceDescription.Options.UseFont = true;
        progressPanelPb.AutoHeight = true;
        progressPanelPb.AutoWidth = true;
        progressPanelPb.ContentAlignment = ContentAlignment.MiddleCenter;
        progressPanelPb.Location = new Point(567, 0);
        progressPanelPb.Margin = new Padding(1);
        progressPanelPb.Name = "progressPanelPb";
        progressPanelPb.Size = new Size(117, 43);
        progressPanelPb.TabIndex = 43;
        progressPanelPb.Text = "progressPanelPb1";
        progressPanelPb.Visible = false;
        // 
        // btnRestore
        // 
        btnRestore.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnRestore.Appearance.BackColor = Color.FromArgb(93, 151, 147);
        btnRestore.Appearance.Font = new Font(Project.Project_Font, 8.5f);
        btnRestore.Appearance.Options.UseBackColor = true;
        btnRestore.Appearance.Options.UseFont = true;
        btnRestore.Location = new Point(1143, 48);
        btnRestore.Margin = new Padding(2);
        btnRestore.Name = "btnRestore";
        btnRestore.Size = new Size(154, 38);
        btnRestore.TabIndex = 3;
        btnRestore.Text = "Restore";
        // 
        // lblJobName
        // 
        lblJobName.Appearance.Font = new Font(Project.Project_Font, 8.5f, FontStyle.Bold);
        lblJobName.Appearance.Options.UseFont = true;
        lblJobName.Location = new Point(113, 11);
        lblJobName.Margin = new Padding(2);
        lblJobName.Name = "lblJobName";
        lblJobName.Size = new Size(65, 20);
        lblJobName.TabIndex = 40;
        lblJobName.Text = "Job Name";
        // 
        // labelPb1
        // 
        labelPb1.Appearance.Font = new Font(Project.Project_Font, 8.5f);
        labelPb1.Appearance.Options.UseFont = true;
        labelPb1.Location = new Point(38, 11);
        labelPb1.Margin = new Padding(2);
        labelPb1.Name = "labelPb1";
        labelPb1.Size = new Size(65, 20);
        labelPb1.TabIndex = 41;
        labelPb1.Text = "Job Name:";
        // 
        // btnSearchFile
        // 
        btnSearchFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        btnSearchFile.Appearance.BackColor = Color.FromArgb(93, 151, 147);
        btnSearchFile.Appearance.Font = new Font(Project.Project_Font, 8.5f);
        btnSearchFile.Appearance.Options.UseBackColor = true;
        btnSearchFile.Appearance.Options.UseFont = true;
        btnSearchFile.Location = new Point(1143, 7);
        btnSearchFile.Margin = new Padding(2);
        btnSearchFile.Name = "btnSearchFile";
        btnSearchFile.Size = new Size(154, 38);
        btnSearchFile.TabIndex = 1;
        btnSearchFile.Text = "Search File";
        // 
        // txtSearch
        // 
        txtSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        txtSearch.IsNumeric = false;
        txtSearch.Location = new Point(687, 9);
        txtSearch.Margin = new Padding(2);
        txtSearch.Name = "txtSearch";
        txtSearch.Properties.Appearance.Font = new Font(Project.Project_Font, 13.5f);
        txtSearch.Properties.Appearance.Options.UseFont = true;
        txtSearch.Size = new Size(452, 38);
        txtSearch.TabIndex = 0;
        // 
        // sidePanelTreeView
        // 
        sidePanelTreeView.BorderThickness = 0;
        sidePanelTreeView.Controls.Add(treeListDirecotory);
        sidePanelTreeView.Dock = DockStyle.Left;
        sidePanelTreeView.Location = new Point(0, 90);
        sidePanelTreeView.Margin = new Padding(2);
        sidePanelTreeView.Name = "sidePanelTreeView";
        sidePanelTreeView.Size = new Size(373, 584);
        sidePanelTreeView.TabIndex = 33;
        sidePanelTreeView.Text = "sidePanel1";
        // 
        // treeListDirecotory
        // 
        treeListDirecotory.Dock = DockStyle.Fill;
        treeListDirecotory.Location = new Point(0, 0);
        treeListDirecotory.Name = "treeListDirecotory";
        treeListDirecotory.OptionsBehavior.ReadOnly = true;
        treeListDirecotory.OptionsView.CheckBoxStyle = DefaultNodeCheckBoxStyle.Check;
        treeListDirecotory.OptionsView.RootCheckBoxStyle = NodeCheckBoxStyle.Check;
        treeListDirecotory.OptionsView.ShowTreeLines = DevExpress.Utils.DefaultBoolean.True;
        treeListDirecotory.Size = new Size(373, 584);
        treeListDirecotory.TabIndex = 1;
        treeListDirecotory.ViewStyle = TreeListViewStyle.TreeView;
        // 
        // sidePanelItem
        // 
        sidePanelItem.BorderThickness = 0;
        sidePanelItem.Dock = DockStyle.Fill;
        sidePanelItem.Location = new Point(373, 90);
        sidePanelItem.Margin = new Padding(2);
        sidePanelItem.Name = "sidePanelItem";
        sidePanelItem.Size = new Size(932, 584);
        sidePanelItem.TabIndex = 36;
        sidePanelItem.Text = "sidePanel2";
        // 
        // RestoreView
        // 
        AutoScaleDimensions = new SizeF(8f, 20f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(1305, 674);
        Controls.Add(sidePanelItem);
        Controls.Add(sidePanelTreeView);
        Controls.Add(sidePanelUp);
        FormBorderStyle = FormBorderStyle.FixedSingle;
        Margin = new Padding(4);
        MinimizeBox = false;
        Name = "RestoreView";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        sidePanelUp.ResumeLayout(false);
        panelPb1.ResumeLayout(false);
        panelPb1.PerformLayout();
        ((ISupportInitialize)txtSearch.Properties).EndInit();
        sidePanelTreeView.ResumeLayout(false);
        ((ISupportInitialize)treeListDirecotory).EndInit();
        ResumeLayout(false);
    }
}
