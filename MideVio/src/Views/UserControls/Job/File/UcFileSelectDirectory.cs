/*
 * Shows fixed partitions and their directories as a check-box tree and returns the checked
 * directories as one string joined by '།'. Each real node keeps its display name in column 0 and
 * its full path in the hidden column 1. Nodes not yet listed carry a "Loading..." placeholder
 * child, which BeforeExpand or SimulateNodeClick replaces with the real subdirectories.
 * InitializeTreeView must run first: it parses the saved selection, builds roots and the first
 * directory level, loads nodes along each saved path, and only then attaches the tree's event
 * handlers. GetAllCheckedNodeValues walks the loaded nodes to build the result string.
 */
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using MideVio.Presenters.Common;
using SelbeRio.Backup.Files;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Windows.Forms;

namespace MideVio.Views.UserControls.Job.File
{
    public partial class UcFileSelectDirectory : UserControl
    {
        /// <summary>
        /// Saved paths parsed from the selection string; nodes created later during loading are
        /// checked when their full path exactly matches an entry here.
        /// </summary>
        private readonly List<string> _listSelectedDirectory = [];
        public UcFileSelectDirectory()
        {
            InitializeComponent();
            // Column 0 is the visible name; column 1 stays hidden and holds the full path that is
            // read back with GetValue(1).
            TreeListColumn treeListColumn = new TreeListColumn()
            {
                Visible = true
            };
            treeListDirecotory.Columns.Add(treeListColumn);
            TreeListColumn treeListColumn2 = new TreeListColumn()
            {
                Visible = false
            };
            treeListDirecotory.Columns.Add(treeListColumn2);
        }
        /// <summary>
        /// A null selectedDirectory means nothing is preselected. For example, "A།B།" splits into
        /// "A", "B" and a trailing "", and FindChildNodeByFullPath skips the empty entry.
        /// </summary>
        public void InitializeTreeView(string selectedDirectory)
        {
            treeListDirecotory.ClearNodes();
            if (selectedDirectory != null)
            {
                foreach (string directory in selectedDirectory.Split('།'))
                {
                    _listSelectedDirectory.Add(directory);
                }
            }
            BackupFile backupFile = new BackupFile();
            foreach (var partition in backupFile.GetPartitionList(SelbeRio.Backup.Enums.PartitionType.Fixed))
            {
                // Both columns of a root hold the partition name, so a saved entry checks the root
                // only if it equals that name exactly.
                TreeListNode rootNode = treeListDirecotory.AppendNode(new object[] { partition.Name, partition.Name }, null, _listSelectedDirectory.Any(p => p.Equals(partition.Name)) ? CheckState.Checked : CheckState.Unchecked);
                AddDummyNode(rootNode);

                // The placeholder added just above is the root's first child, so HasDummyNode is
                // true for the root. Its first expand therefore clears these eagerly added
                // directories and lists them again, this time with check states from the saved
                // list.
                foreach (TreeListNode node in backupFile.GetListDirectory(partition.Name).Select(directoryInfoSummary => treeListDirecotory.AppendNode(new object[] { directoryInfoSummary.Name, directoryInfoSummary.FullName }, rootNode)))
                {
                    AddDummyNode(node);
                }
            }
            // Loading along each saved path creates the nodes for deep entries, and they receive
            // their checked state as they are appended.
            if (selectedDirectory != null)
            {
                foreach (string directory in _listSelectedDirectory)
                {
                    FindChildNodeByFullPath(directory, treeListDirecotory);
                }
            }
            // The handlers are attached only after the build and the path loading above, so that
            // loading runs without them.
            treeListDirecotory.BeforeExpand += TreeListDirectory_BeforeExpand;
            treeListDirecotory.AfterCheckNode += TreeListDirectory_AfterCheckNode;
            treeListDirecotory.CustomDrawNodeCell += TreeListDirectory_CustomDrawNodeCell;
        }
        private void TreeListDirectory_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            e.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 9, System.Drawing.FontStyle.Bold);
            // HasChildren is also true for a node that still has only its placeholder, so unlisted
            // directories are drawn bold as well.
            if (e.Node.HasChildren)
            {
                e.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 9, System.Drawing.FontStyle.Bold);
            }
            else
            {
                e.Appearance.Font = new System.Drawing.Font(Project.Project_Font, 8.5f);
            }
        }
        /// <summary>
        /// Unchecking a node that has children clears its whole loaded subtree, while unchecking a
        /// leaf clears only its direct parent. Checking cascades down only when the node is
        /// expanded, so a collapsed node's later-loaded children take their state from the saved
        /// list instead.
        /// </summary>
        private void TreeListDirectory_AfterCheckNode(object sender, NodeEventArgs e)
        {
            switch (e.Node.CheckState)
            {
                case CheckState.Unchecked:
                    if (e.Node.HasChildren)
                    {
                        UncheckAllChildNodes(e.Node);
                    }
                    else
                    {
                        UncheckParentNode(e.Node);
                    }
                    break;

                case CheckState.Checked:
                    if (e.Node.Expanded)
                    {
                        CheckAllChildNodes(e.Node, true);
                    }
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
        /// <summary>
        /// Only the immediate parent is unchecked; grandparents keep their state.
        /// </summary>
        private void UncheckParentNode(TreeListNode node)
        {
            TreeListNode parentNode = node.ParentNode;
            if (parentNode != null)
            {
                parentNode.CheckState = CheckState.Unchecked;
            }
        }
        /// <summary>
        /// Recurses through every loaded descendant, including placeholders. Its only caller passes
        /// true.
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
        private void TreeListDirectory_BeforeExpand(object sender, BeforeExpandEventArgs e)
        {
            TreeListNode expandedNode = e.Node;
            if (!HasDummyNode(expandedNode))
                return;

            // The placeholder is removed before listing and put back if listing fails, so a later
            // expand tries again.
            expandedNode.Nodes.Clear();
            // The full path comes from the hidden column, not from the display name.
            string directoryName = expandedNode.GetValue(1).ToString();
            if (directoryName == null)
                return;

            try
            {
                BackupFile backupFile = new BackupFile();
                // Every listed child gets a placeholder so it shows an expand button before its
                // own contents are known.
                foreach (TreeListNode node in backupFile.GetListDirectory(directoryName).Select(directoryInfoSummary => treeListDirecotory.AppendNode(new object[] { directoryInfoSummary.Name, directoryInfoSummary.FullName }, expandedNode, _listSelectedDirectory.Any(p => p.Equals(directoryInfoSummary.FullName)) ? CheckState.Checked : CheckState.Unchecked)))
                {
                    AddDummyNode(node);
                }
            }
            catch (Exception ex)
            {
                expandedNode.Nodes.Clear();
                AddDummyNode(expandedNode);
                UtilsDesktopApp.ShowMessage(ex.Message, "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }
        /// <summary>
        /// The placeholder sets only the first column, which is the value HasDummyNode tests.
        /// </summary>
        private void AddDummyNode(TreeListNode node)
        {
            treeListDirecotory.AppendNode(["Loading..."], node);
        }
        private bool HasDummyNode(TreeListNode node)
        {
            // Detection looks only at the text of the first child.
            return node.Nodes.Count > 0 && node.Nodes[0].GetValue(0).ToString() == "Loading...";
        }
        /// <summary>
        /// Visits each root depth-first and puts a separator after every value, so checked paths A
        /// and B give "A།B།", and nothing checked gives an empty string. Only loaded nodes are
        /// visited.
        /// </summary>
        public string GetAllCheckedNodeValues()
        {
            System.Text.StringBuilder listSelectedDirectory = new();
            foreach (TreeListNode node in treeListDirecotory.Nodes)
            {
                foreach (var value in GetCheckedNodeValues(node))
                {
                    listSelectedDirectory.Append($"{value}།");
                }
            }
            return listSelectedDirectory.ToString();
        }
        private IEnumerable<string> GetCheckedNodeValues(TreeListNode node)
        {
            List<string> values = [];

            // A checked parent and its checked descendants are all included; the null test on
            // column 1 guards against nodes without a path.
            if (node.CheckState == CheckState.Checked && node.GetValue(1) != null)
            {
                values.Add(node.GetValue(1).ToString());
            }

            foreach (TreeListNode childNode in node.Nodes)
            {
                values.AddRange(GetCheckedNodeValues(childNode));
            }

            return values;
        }
        /// <summary>
        /// Splits the path into its root from Path.GetPathRoot plus its non-empty components, so on
        /// Windows "C:\Data\Logs" becomes "C:\", "Data", "Logs". Each part must equal a display
        /// name at the matching level.
        /// </summary>
        private void FindChildNodeByFullPath(string fullPath, TreeList treeListDirecotory)
        {
            if (fullPath.Equals(string.Empty))
                return;

            List<string> pathParts = [];
            string rootDrive = System.IO.Path.GetPathRoot(fullPath);
            string remainingPath = fullPath.Substring(rootDrive.Length);
            pathParts.Add(rootDrive);
            pathParts.AddRange(remainingPath.Split([System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar]).Where(p => !string.IsNullOrWhiteSpace(p)));
            TreeListNodes searchNodes = treeListDirecotory.Nodes;
            foreach (var nodeName in pathParts)
            {
                // Matching is by display name among the nodes under the previous path part, taking
                // the first hit.
                TreeListNode childNode = searchNodes.Cast<TreeListNode>().FirstOrDefault(
                    (TreeListNode n) => n.GetValue(0)?.ToString() == nodeName);
                // Loads the matched node's children before the search descends into them. A null
                // match is passed through and ignored there.
                SimulateNodeClick(childNode);
                if (childNode == null)
                    return;
                searchNodes = childNode.Nodes;
            }
        }
        /// <summary>
        /// Performs the same lazy loading as BeforeExpand without expanding the node. Focus and
        /// selection are set only when a placeholder was present; nodes that were already loaded
        /// return early.
        /// </summary>
        private void SimulateNodeClick(TreeListNode node)
        {
            if (node == null)
                return;

            TreeListNode expandedNode = node;
            if (!HasDummyNode(expandedNode))
                return;

            expandedNode.Nodes.Clear();
            string directoryName = expandedNode.GetValue(1).ToString();
            if (directoryName == null)
                return;
            try
            {
                BackupFile backupFile = new();
                foreach (TreeListNode node1 in backupFile.GetListDirectory(directoryName).Select(directoryInfoSummary => treeListDirecotory.AppendNode(new object[] { directoryInfoSummary.Name, directoryInfoSummary.FullName }, expandedNode, _listSelectedDirectory.Any(p => p.Equals(directoryInfoSummary.FullName)) ? CheckState.Checked : CheckState.Unchecked)))
                {
                    AddDummyNode(node1);
                }
            }
            catch (System.Exception ex)
            {
                UtilsDesktopApp.ShowMessage(ex.Message, "SyvoLor Desktop", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }

            treeListDirecotory.FocusedNode = node;
            treeListDirecotory.SelectNode(node);
        }
    }
}
