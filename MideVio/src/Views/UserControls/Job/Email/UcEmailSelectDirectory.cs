/*
 * Lets the user pick mail folders from an email source in a checkable tree whose subfolders load
 * on demand. ListEmail stores the source id, then InitializeTreeView fetches the folder list and
 * builds the root nodes, pre-checking paths taken from a '།'-separated string. Each node gets a
 * "Loading..." placeholder child so it can be expanded. Expanding a node refetches the list and
 * swaps the placeholder for its direct children, and GetAllCheckedNodeValues walks the tree to
 * build a string in the same separated format.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using MideVio.Models.Job;
using MideVio.Models.Source;
using MideVio.Presenters.Common;

namespace MideVio.Views.UserControls.Job.Email;

public class UcEmailSelectDirectory : UserControl
{
    /// <summary>
    /// Holds the paths parsed in InitializeTreeView; a node is pre-checked when its path matches
    /// one of them exactly.
    /// </summary>
    public readonly List<string> ListSelectedDirectory = new();
    private readonly ISourceRepository _sourceRepository;

    private readonly JobModel _jobModel;

    private int _sourceId;

    private IContainer components;
    public TreeList treeListDirecotory;

    public UcEmailSelectDirectory(ISourceRepository sourceRepository, JobModel jobModel)
    {
        // Column 0 holds the folder name shown in the tree and hidden column 1 holds the full
        // path; every AppendNode array uses that order.
        InitializeComponent();
        var treeListColumn = new TreeListColumn();
        treeListColumn.Visible = true;
        treeListDirecotory.Columns.Add(treeListColumn);

        var treeListColumn1 = new TreeListColumn();
        treeListColumn1.Visible = false;
        treeListDirecotory.Columns.Add(treeListColumn1);

        _sourceRepository = sourceRepository;
        _jobModel = jobModel;
    }

    public async void InitializeTreeView(string selectedDirectory)
    {
        try
        {
            treeListDirecotory.ClearNodes();

            if (selectedDirectory != null)
                foreach (var path in selectedDirectory.Split('།'))
                    ListSelectedDirectory.Add(path);

            var source = await _sourceRepository.GetByValueAsync(_sourceId);

            var folderList = _jobModel.EmailShowDirectoryList(
                source.Address, source.Port.GetValueOrDefault(993), source.Username, await source.GetPassword());


            // Dropping the empty key keeps a blank node out of the tree. Such a node would also be
            // pre-checked, because splitting a string like "a།b།" leaves an empty entry.
            if (folderList.ContainsKey("")) folderList.Remove("");

            // A folder becomes a root when its key, with its name removed, is contained in some
            // folder name. For key "INBOX" with name "INBOX" nothing is left, and every name
            // contains the empty string, so it is kept. For key "INBOX/Sent" with name "Sent",
            // "INBOX/" is left, so it is kept only if some name contains that.
            foreach (var folder in folderList)
                if (folderList.Values.Any(value => value.Contains(folder.Key.Replace(folder.Value ?? "", ""))))
                {
                    var node = treeListDirecotory.AppendNode(new[] { folder.Value, folder.Key }, null,
                                ListSelectedDirectory.Any(p => p.Equals(folder.Key))
                        ? CheckState.Checked
                        : CheckState.Unchecked
                    );
                    AddDummyNode(node);
                }

            treeListDirecotory.BeforeExpand += TreeListDirectory_BeforeExpand;
            treeListDirecotory.AfterCheckNode += TreeListDirectory_AfterCheckNode;
            treeListDirecotory.CustomDrawNodeCell += TreeListDirectory_CustomDrawNodeCell;
        }
        catch (Exception e)
        {
            UtilsDesktopApp.ShowMessage("Can't connect to email! " + e.Message);
        }
    }

    // Helper method to add a dummy child node
    private void AddDummyNode(TreeListNode node)
    {
        treeListDirecotory.AppendNode(new[] { "Loading..." }, node);
    }

    private void TreeListDirectory_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
    {
        e.Appearance.Font = new Font(Project.Project_Font, 9f, FontStyle.Bold);

        e.Appearance.Font = e.Node.HasChildren
            ? new Font(Project.Project_Font, 9f, FontStyle.Bold)
            : new Font(Project.Project_Font, 8.5f);
    }

    private void TreeListDirectory_AfterCheckNode(object sender, NodeEventArgs e)
    {
        // Cascades only when an expanded node is checked, so only the children already loaded get
        // checked. Unchecking a node leaves its children as they are.
        if (e.Node.CheckState == CheckState.Checked && e.Node.Expanded) CheckAllChildNodes(e.Node, true);
    }

    private void CheckAllChildNodes(TreeListNode node, bool check)
    {
        foreach (TreeListNode childNode in node.Nodes)
        {
            childNode.CheckState = check ? CheckState.Checked : CheckState.Unchecked;
            if (childNode.HasChildren) CheckAllChildNodes(childNode, check);
        }
    }

    private async void TreeListDirectory_BeforeExpand(object sender, BeforeExpandEventArgs e)
    {
        var expandedNode = e.Node;

        // Only a node still holding its placeholder is loaded, so later expands of a loaded node
        // skip the server.
        if (!HasDummyNode(expandedNode)) return;

        expandedNode.Nodes.Clear();
        var directoryPath = expandedNode.GetValue(1).ToString();

        if (directoryPath == null) return;

        try
        {
            var source = await _sourceRepository.GetByValueAsync(_sourceId);

            var folderList = _jobModel.EmailShowDirectoryList(
                source.Address, source.Port.GetValueOrDefault(993), source.Username, await source.GetPassword());

            // The separator is '/' if any key contains one, otherwise '.'. A key is a direct child
            // when removing separator plus name leaves exactly the expanded path, e.g. parent
            // "INBOX", key "INBOX/Sent", name "Sent".
            var delimiter = '.';
            if (folderList.Keys.Any(k => k.Contains('/')))
                delimiter = '/';


            foreach (var folder in folderList)
                if (directoryPath.Equals(folder.Key.Replace($"{delimiter}{folder.Value}", "")) &
                    directoryPath != folder.Key)
                {
                    var node = treeListDirecotory.AppendNode(new[] { folder.Value, folder.Key }, expandedNode,
                                ListSelectedDirectory.Any(p => p.Equals(folder.Key))
                            ? CheckState.Checked
                            : CheckState.Unchecked
                    );
                    AddDummyNode(node);
                }
        }
        catch (Exception ex)
        {
            // Putting the placeholder back lets a later expand retry the load.
            expandedNode.Nodes.Clear();
            AddDummyNode(expandedNode);
            UtilsDesktopApp.ShowMessage("Can't connect to email! " + ex.Message);
        }
    }

    // Helper method to check if the node has a dummy node
    private bool HasDummyNode(TreeListNode node)
    {
        return node.Nodes.Count > 0 && node.Nodes[0].GetValue(0).ToString() == "Loading...";
    }

    // Method to get all checked node values
    public string GetAllCheckedNodeValues()
    {
        var resultNodes = new StringBuilder();
        foreach (TreeListNode item in treeListDirecotory.Nodes)
        {
            var nodes = GetCheckedNodeValues(item);
            foreach (var node in nodes)
                resultNodes.Append($"{node}།");
        }

        return resultNodes.ToString();
    }

    // Helper method to get checked node values
    private List<string> GetCheckedNodeValues(TreeListNode node)
    {
        var checkedValues = new List<string>();

        // The path column is required, and placeholder nodes are appended with only a column 0
        // value.
        if (node.CheckState == CheckState.Checked && node.GetValue(1) != null)
            checkedValues.Add(node.GetValue(1).ToString());

        foreach (TreeListNode childNode in node.Nodes)
            checkedValues.AddRange(GetCheckedNodeValues(childNode));


        return checkedValues;
    }

    public void ListEmail(int? sourceId, string listOfSelectDatabase = null)
    {
        // A null id becomes 0. The id is only stored here and is read later by InitializeTreeView
        // and by node expansion.
        _sourceId = sourceId.GetValueOrDefault();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        treeListDirecotory = new TreeList();
        ((ISupportInitialize)treeListDirecotory).BeginInit();
        SuspendLayout();
        // 
        // treeListDirecotory
        // 
        treeListDirecotory.Dock = DockStyle.Fill;
        treeListDirecotory.Location = new Point(0, 0);
        treeListDirecotory.Name = "treeListDirecotory";
        treeListDirecotory.OptionsBehavior.ReadOnly = true;
        treeListDirecotory.OptionsView.CheckBoxStyle = DefaultNodeCheckBoxStyle.Check;
        treeListDirecotory.OptionsView.RootCheckBoxStyle = NodeCheckBoxStyle.Check;
        treeListDirecotory.OptionsView.ShowTreeLines = DefaultBoolean.True;
        treeListDirecotory.Size = new Size(652, 432);
        treeListDirecotory.TabIndex = 0;
        treeListDirecotory.ViewStyle = TreeListViewStyle.TreeView;
        // 
        // UcEmailSelectDirectory
        // 
        AutoScaleDimensions = new SizeF(8f, 20f);
        AutoScaleMode = AutoScaleMode.Font;
        BackColor = Color.White;
        Controls.Add(treeListDirecotory);
        Name = "UcEmailSelectDirectory";
        Size = new Size(652, 432);
        ((ISupportInitialize)treeListDirecotory).EndInit();
        ResumeLayout(false);
    }
}
