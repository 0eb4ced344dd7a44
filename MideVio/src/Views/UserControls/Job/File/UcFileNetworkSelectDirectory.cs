/*
 * Lets the user pick directories on a network server from a checkable tree that loads its levels
 * only when they are needed. InitializeTreeView stores the server address and credentials, parses
 * earlier picks and starts a background worker whose work runs on the UI thread. That work lists
 * the shares as root nodes with one level of directories under each, then walks each earlier pick
 * to expand its branch. A node that has not been loaded holds a "Loading..." placeholder child,
 * and expanding it swaps the placeholder for the real subdirectories. GetAllCheckedNodeValues
 * joins the checked full paths with the same separator that InitializeTreeView splits on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using MideVio.Presenters.Common;
using EltaZa.Backup.Files;
using SelbeRio.Backup.Files;

namespace MideVio.Views.UserControls.Job.File
{
    public partial class UcFileNetworkSelectDirectory : UserControl
    {
        /// <summary>
        /// Server address; share paths are built as this value plus a backslash plus the share
        /// name, so it must not end in a backslash.
        /// </summary>
        private string? _rootAddress;
        private NetworkCredential? _networkCredential;
        /// <summary>
        /// Full paths picked earlier; new nodes whose full path equals an entry start checked.
        /// </summary>
        private readonly List<string> _listSelectedDirectory = new();
        /// <summary>
        /// Runs AddRootNodes; its completion hides the wait panel.
        /// </summary>
        private readonly BackgroundWorker _bwAddRootNodes;

        public UcFileNetworkSelectDirectory()
        {
            this.InitializeComponent();
            this._bwAddRootNodes = new BackgroundWorker();

            // Column 0 is visible and shows the directory name; column 1 is hidden and holds the
            // full path. Later code reads them by index through GetValue(0) and GetValue(1).
            TreeListColumn c = new TreeListColumn();
            c.Visible = true;
            this.treeListDirecotory.Columns.Add(c);
            TreeListColumn d = new TreeListColumn();
            d.Visible = false;
            this.treeListDirecotory.Columns.Add(d);
            this.InitializeEventHandlers();
        }

        private void InitializeEventHandlers()
        {
            this._bwAddRootNodes.DoWork += AddRootNodes;
            this._bwAddRootNodes.RunWorkerCompleted += AddRootNodesCompleted;
        }

        private void AddRootNodesCompleted(object? sender, RunWorkerCompletedEventArgs e)
        {
            this.prbPleaseWait.Visible = false;
        }

        /// <summary>
        /// The worker thread starts a task that marshals the whole load onto the UI thread with
        /// Invoke and then blocks until it ends. DoWork therefore returns only after the tree is
        /// filled, and RunWorkerCompleted hides the wait panel after that.
        /// </summary>
        private void AddRootNodes(object? sender, DoWorkEventArgs e)
        {
            Task bwtask = Task.Run(() => this.Invoke((MethodInvoker)(() =>
            {
                this.treeListDirecotory.ClearNodes();
                var backupFile = new BackupFile();

                try
                {
                    using var connectedToSharedFolder =
                        new ConnectToSharedFolder(this._rootAddress!, this._networkCredential!);

                    List<string> rootNetworkDirectories = connectedToSharedFolder.ListShares();

                    foreach (string rootNetworkDirectory in rootNetworkDirectories)
                    {
                        // Adds the share as a root node, checked when its full path, for example
                        // server\share built from _rootAddress, is among the earlier picks.
                        var rootNode = this.treeListDirecotory.AppendNode(
                            new object[]
                                { rootNetworkDirectory, this._rootAddress + "\\" + rootNetworkDirectory }, null,
                            this._listSelectedDirectory.Any(p =>
                                p.Equals(this._rootAddress + "\\" + rootNetworkDirectory))
                                ? CheckState.Checked
                                : CheckState.Unchecked);

                        // The placeholder is added before the real children, so it stays the
                        // root's first child. When the root is expanded for the first time,
                        // HasDummyNode is true, and the children are cleared and listed again.
                        this.AddDummyNode(rootNode);

                        // Select is lazy: each child node is appended only as the foreach below
                        // enumerates it. The children are added unchecked.
                        var childNetworkNodes = backupFile.GetListDirectory(this._rootAddress + "\\" +
                                                                            rootNetworkDirectory).Select(
                            directoryInfoSummary =>
                                this.treeListDirecotory.AppendNode(
                                    new object[] { directoryInfoSummary.Name, directoryInfoSummary.FullName }, rootNode));

                        foreach (var childNetworkNode in childNetworkNodes)
                        {
                            this.AddDummyNode(childNetworkNode);
                        }
                    }

                    if (this._listSelectedDirectory != null)
                    {
                        foreach (var fullPath in this._listSelectedDirectory)
                        {
                            // Expands the branch along each earlier pick, so that its nodes exist
                            // and can show their checked state.
                            this.FindChildNodeByFullPath(fullPath, this.treeListDirecotory);
                        }
                    }

                    // The handlers are attached only after a successful load; when the connection
                    // fails, the tree gets no expand, check or draw handlers.
                    this.treeListDirecotory.BeforeExpand += TreeListDirectory_BeforeExpand;
                    this.treeListDirecotory.AfterCheckNode += TreeListDirectory_AfterCheckNode;
                    this.treeListDirecotory.CustomDrawNodeCell += TreeListDirectory_CustomDrawNodeCell;
                }
                catch (Exception)
                {
                    UtilsDesktopApp.ShowMessage("Could not connect to the destination server, please try again!",
                        "SyvoLor Desktop", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            })));

            bwtask.GetAwaiter().GetResult();
        }

        /// <summary>
        /// selectedDirectory is a list of paths joined by the separator character, in the format
        /// that GetAllCheckedNodeValues returns. A trailing separator gives an empty last entry,
        /// and FindChildNodeByFullPath skips it.
        /// </summary>
        public void InitializeTreeView(string? rootAddress, NetworkCredential networkCredential,
            string? selectedDirectory)
        {
            this._rootAddress = rootAddress;
            this._networkCredential = networkCredential;

            if (selectedDirectory != null)
            {
                var selectedDirectories = selectedDirectory.Split("།");

                foreach (var directory in selectedDirectories)
                {
                    this._listSelectedDirectory.Add(directory);
                }
            }

            this.prbPleaseWait.Visible = true;
            // When a load is already running, the new address is stored but no second load starts.
            if (_bwAddRootNodes.IsBusy) return;
            _bwAddRootNodes.RunWorkerAsync();
        }

        private void TreeListDirectory_CustomDrawNodeCell(object? sender, CustomDrawNodeCellEventArgs e)
        {
            e.Appearance.Font = new Font(Project.Project_Font, 9, FontStyle.Bold);

            // Nodes with children are drawn bold at 9 points; leaves are drawn regular at 8.5
            // points.
            e.Appearance.Font = e.Node.HasChildren
                ? new Font(Project.Project_Font, 9, FontStyle.Bold)
                : new Font(Project.Project_Font, 8.5f, FontStyle.Regular);
        }

        /// <summary>
        /// Unchecking a node with children unchecks its whole subtree, while unchecking a leaf
        /// unchecks only its direct parent. Checking cascades down only when the node is expanded;
        /// the children of a collapsed node are just the placeholder.
        /// </summary>
        private void TreeListDirectory_AfterCheckNode(object? sender, NodeEventArgs e)
        {
            switch (e.Node.CheckState)
            {
                case CheckState.Unchecked:
                    if (e.Node.HasChildren)
                    {
                        this.UncheckAllChildNodes(e.Node);
                    }
                    else
                    {
                        this.UncheckParentNode(e.Node);
                    }

                    break;
                case CheckState.Checked:
                    if (e.Node.Expanded)
                    {
                        this.CheckAllChildNodes(e.Node, true);
                    }

                    break;
                case CheckState.Indeterminate:
                    break;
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

        private void UncheckParentNode(TreeListNode node)
        {
            var parentNode = node.ParentNode;
            if (parentNode is not null) parentNode.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Recurses depth-first, so every loaded descendant gets the same state.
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

        /// <summary>
        /// Loads a node's children the first time it is expanded; a node whose first child is not
        /// the placeholder is already loaded and is left as it is.
        /// </summary>
        private void TreeListDirectory_BeforeExpand(object? sender, BeforeExpandEventArgs e)
        {
            var expandedNode = e.Node;

            if (!this.HasDummyNode(expandedNode)) return;

            expandedNode.Nodes.Clear();

            // Column 1 holds the full path that is passed to the directory listing.
            var path = expandedNode.GetValue(1).ToString();
            if (path == null) return;

            try
            {
                // The share connection is held open with these credentials while the directory
                // listing runs.
                using var connectedToSharedFolder =
                    new ConnectToSharedFolder(this._rootAddress!, this._networkCredential!);
                var backupFile = new BackupFile();

                var childNetworkNodes = backupFile.GetListDirectory(path).Select(
                    directoryInfoSummary =>
                        this.treeListDirecotory.AppendNode(
                            new object[] { directoryInfoSummary.Name, directoryInfoSummary.FullName }, expandedNode,
                            this._listSelectedDirectory.Any(p => p.Equals(directoryInfoSummary.FullName))
                                ? CheckState.Checked
                                : CheckState.Unchecked));

                foreach (var childNetworkNode in childNetworkNodes)
                {
                    this.AddDummyNode(childNetworkNode);
                }
            }
            catch (Exception)
            {
                // On failure, the placeholder is put back and the expand is cancelled, so a later
                // expand tries the load again.
                expandedNode.Nodes.Clear();
                this.AddDummyNode(expandedNode);
                e.CanExpand = false;
                UtilsDesktopApp.ShowMessage("Could not connect to the destination server, please try again!",
                    "SyvoLor Desktop", MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        private void AddDummyNode(TreeListNode node)
        {
            this.treeListDirecotory.AppendNode(new object[] { "Loading..." }, node);
        }

        private bool HasDummyNode(TreeListNode node)
        {
            // The placeholder is recognised only by the "Loading..." text of its first child.
            return node.Nodes.Count > 0 && node.Nodes[0].GetValue(0).ToString() == "Loading...";
        }

        /// <summary>
        /// Each path is followed by the separator, so two checked paths a and b give "a",
        /// separator, "b", separator, with a trailing separator.
        /// </summary>
        public string? GetAllCheckedNodeValues()
        {
            StringBuilder result = new StringBuilder();

            foreach (TreeListNode node in this.treeListDirecotory.Nodes)
            {
                foreach (string value in GetCheckedNodeValues(node))
                {
                    result.Append($"{value}།");
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Collects the node and then its descendants in depth-first order, so a checked parent and
        /// its checked children are all listed. Placeholder nodes have no column-1 value and are
        /// skipped.
        /// </summary>
        private IEnumerable<string> GetCheckedNodeValues(TreeListNode node)
        {
            List<string> values = new List<string>();

            if (node.CheckState == CheckState.Checked && node.GetValue(1) != null)
            {
                values.Add(node.GetValue(1).ToString()!);
            }

            foreach (TreeListNode childNode in node.Nodes)
            {
                values.AddRange(GetCheckedNodeValues(childNode));
            }

            return values;
        }

        /// <summary>
        /// Expands one node per path segment, starting at the root nodes. Example: for the path
        /// \\server\share\a\b, GetPathRoot returns \\server\share, whose last part is "share". The
        /// rest, \a\b, splits into "a" and "b", which gives the steps share, a and b.
        /// </summary>
        private void FindChildNodeByFullPath(string fullPath, TreeList treeListDirecotory)
        {
            if (fullPath.Equals(string.Empty)) return;

            List<string> fullPathStructure = new();
            string rootDirectory = Path.GetPathRoot(fullPath)!;
            string fullPathEndDirectoryName = rootDirectory.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries)
                .Last();
            string filePathToSplit = fullPath.Substring(rootDirectory.Length);

            fullPathStructure.Add(fullPathEndDirectoryName);
            fullPathStructure.AddRange(filePathToSplit.Split(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar })
                .Where(p => !string.IsNullOrWhiteSpace(p)));

            TreeListNodes currentNodes = treeListDirecotory.Nodes;
            foreach (var nodeName in fullPathStructure)
            {
                // Each step is looked up only among the children of the node found for the
                // previous step.
                var foundNode = currentNodes.Cast<TreeListNode>()
                    .FirstOrDefault(n => n.GetValue(0)?.ToString() == nodeName);
                this.SimulateNodeClick(foundNode);
                // When a segment has no matching node, the walk stops, and the deeper segments are
                // ignored.
                if (foundNode == null) break;
                currentNodes = foundNode.Nodes;
            }
        }

        /// <summary>
        /// Loads the node's children the same way TreeListDirectory_BeforeExpand does, but without
        /// its own try/catch. A failure here reaches the catch in AddRootNodes, which shows the
        /// connection message.
        /// </summary>
        private void SimulateNodeClick(TreeListNode? node)
        {
            if (node == null) return;

            var expandedNode = node;

            if (!this.HasDummyNode(expandedNode)) return;

            expandedNode.Nodes.Clear();

            var path = expandedNode.GetValue(1).ToString();
            if (path == null) return;

            using (var connectedToSharedFolder =
                   new ConnectToSharedFolder(this._rootAddress!, this._networkCredential!))
            {
                var backupFile = new BackupFile();

                var childNetworkNodes = backupFile.GetListDirectory(path).Select(
                    directoryInfoSummary =>
                        this.treeListDirecotory.AppendNode(
                            new object[] { directoryInfoSummary.Name, directoryInfoSummary.FullName }, expandedNode,
                            this._listSelectedDirectory.Any(p => p.Equals(directoryInfoSummary.FullName))
                                ? CheckState.Checked
                                : CheckState.Unchecked));

                foreach (var childNetworkNode in childNetworkNodes)
                {
                    this.AddDummyNode(childNetworkNode);
                }
            }

            // Focuses and selects the node, so the last node loaded along a pick ends up focused
            // and selected.
            this.treeListDirecotory.FocusedNode = node;
            this.treeListDirecotory.SelectNode(node);
        }
    }
}
