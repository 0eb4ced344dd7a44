// Stand-in for DevExpress WinForms (not the real library), built on System.Windows.Forms.
// This file: DevExpress.XtraTreeList. A TreeList is a WinForms TreeView whose nodes carry one
// value per column; the first visible column is the text shown. AfterCheckNode is raised only when
// the user ticks a box, not when code sets CheckState, and CustomDrawNodeCell sets each node's font.
using System.Collections;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum DefaultNodeCheckBoxStyle
    {
        Default,
        Check,
        Radio
    }

    public enum NodeCheckBoxStyle
    {
        Default,
        None,
        Check,
        Radio,
        Tri
    }

    public enum TreeListViewStyle
    {
        Default,
        TreeList,
        TreeView
    }

    public class TreeListOptionsView
    {
        private readonly TreeList _owner;
        private DefaultNodeCheckBoxStyle _checkBoxStyle;
        private DefaultBoolean _showTreeLines = DefaultBoolean.Default;

        internal TreeListOptionsView(TreeList owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Check gives every node a check box.
        /// </summary>
        public DefaultNodeCheckBoxStyle CheckBoxStyle
        {
            get => _checkBoxStyle;
            set
            {
                _checkBoxStyle = value;
                _owner.CheckBoxes = value != DefaultNodeCheckBoxStyle.Default;
            }
        }

        public NodeCheckBoxStyle RootCheckBoxStyle { get; set; }

        public DefaultBoolean ShowTreeLines
        {
            get => _showTreeLines;
            set
            {
                _showTreeLines = value;
                _owner.ShowLines = value != DefaultBoolean.False;
            }
        }
    }

    public class TreeListOptionsBehavior
    {
        public bool ReadOnly { get; set; }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node)
        {
        }

        public bool CanExpand { get; set; } = true;
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    /// <summary>
    /// Lets a handler set how a node's text looks (its Appearance).
    /// </summary>
    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column)
        {
            Node = node;
            Column = column;
        }

        public TreeListNode Node { get; }

        public TreeListColumn Column { get; }

        public AppearanceObject Appearance { get; } = new();
    }

    public class TreeList : TreeView, ISupportInitialize
    {
        private CustomDrawNodeCellEventHandler _customDrawNodeCell;
        private bool _settingCheck;

        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            OptionsView = new TreeListOptionsView(this);
            HideSelection = false;
        }

        public TreeListColumnCollection Columns { get; } = new();

        /// <summary>
        /// The root nodes.
        /// </summary>
        public new TreeListNodes Nodes { get; }

        public TreeListOptionsView OptionsView { get; }

        public TreeListOptionsBehavior OptionsBehavior { get; } = new();

        public TreeListViewStyle ViewStyle { get; set; }

        public int FixedLineWidth { get; set; }

        public int HorzScrollStep { get; set; }

        public int MinWidth { get; set; }

        public int TreeLevelWidth { get; set; }

        public TreeListNode FocusedNode
        {
            get => SelectedNode?.Tag as TreeListNode;
            set => SelectedNode = value?.TreeNode;
        }

        public event BeforeExpandEventHandler BeforeExpand;

        public event NodeEventHandler AfterCheckNode;

        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell
        {
            add
            {
                _customDrawNodeCell += value;
                RefreshAppearance(Nodes);
            }
            remove
            {
                _customDrawNodeCell -= value;
                RefreshAppearance(Nodes);
            }
        }

        /// <summary>
        /// Adds a node holding one value per column under the parent (at the root when the parent
        /// is null) and returns it.
        /// </summary>
        public TreeListNode AppendNode(object[] nodeData, TreeListNode parentNode) =>
            AppendNode(nodeData, parentNode, CheckState.Unchecked);

        public TreeListNode AppendNode(object[] nodeData, TreeListNode parentNode, CheckState checkState)
        {
            var node = new TreeListNode(this, nodeData, parentNode);
            var siblings = parentNode?.Nodes ?? Nodes;
            siblings.Add(node);
            node.CheckState = checkState;
            RefreshAppearance(node);
            if (parentNode != null)
            {
                RefreshAppearance(parentNode);
            }

            return node;
        }

        public void ClearNodes() => Nodes.Clear();

        /// <summary>
        /// The first node, in tree order, that the predicate accepts; null when none does.
        /// </summary>
        public TreeListNode FindNode(Predicate<TreeListNode> match) => FindNode(Nodes, match);

        public void SelectNode(TreeListNode node)
        {
            SelectedNode = node?.TreeNode;
            node?.TreeNode.EnsureVisible();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal string GetDisplayText(TreeListNode node)
        {
            var index = Columns.FindIndex(c => c.Visible);
            return node.GetValue(index < 0 ? 0 : index)?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// Sets the state shown by the node's box without raising AfterCheckNode.
        /// </summary>
        internal void SetCheckState(TreeListNode node, CheckState state)
        {
            _settingCheck = true;
            try
            {
                node.TreeNode.Checked = state == CheckState.Checked;
            }
            finally
            {
                _settingCheck = false;
            }
        }

        internal void OnNodesChanged(TreeListNode parentNode)
        {
            if (parentNode != null)
            {
                RefreshAppearance(parentNode);
            }
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (_settingCheck || e.Node?.Tag is not TreeListNode node)
            {
                return;
            }

            node.SetCheckStateFromView(e.Node.Checked ? CheckState.Checked : CheckState.Unchecked);
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            if (e.Node?.Tag is not TreeListNode node)
            {
                return;
            }

            var args = new BeforeExpandEventArgs(node);
            BeforeExpand?.Invoke(this, args);
            e.Cancel = !args.CanExpand;
        }

        private static TreeListNode FindNode(TreeListNodes nodes, Predicate<TreeListNode> match)
        {
            foreach (var node in nodes)
            {
                if (match(node))
                {
                    return node;
                }

                var found = FindNode(node.Nodes, match);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        private void RefreshAppearance(TreeListNodes nodes)
        {
            foreach (var node in nodes)
            {
                RefreshAppearance(node);
                RefreshAppearance(node.Nodes);
            }
        }

        /// <summary>
        /// Asks CustomDrawNodeCell how the node looks and gives the node that font.
        /// </summary>
        private void RefreshAppearance(TreeListNode node)
        {
            if (_customDrawNodeCell == null)
            {
                return;
            }

            var args = new CustomDrawNodeCellEventArgs(node, Columns.FirstOrDefault(c => c.Visible));
            _customDrawNodeCell(this, args);
            var font = args.Appearance.GetFont(Font);
            if (font == null)
            {
                return;
            }

            // The tree measures labels with its own font, so a bold node font would be cut off.
            if (font.Bold && !Font.Bold)
            {
                Font = font;
            }

            node.TreeNode.NodeFont = font;
            if (!args.Appearance.ForeColor.IsEmpty)
            {
                node.TreeNode.ForeColor = args.Appearance.ForeColor;
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public bool Visible { get; set; }
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private readonly object[] _values;
        private CheckState _checkState = CheckState.Unchecked;

        internal TreeListNode(TreeList treeList, object[] values, TreeListNode parentNode)
        {
            TreeList = treeList;
            _values = values ?? new object[0];
            ParentNode = parentNode;
            TreeNode = new TreeNode { Tag = this };
            Nodes = new TreeListNodes(treeList, this);
            TreeNode.Text = treeList.GetDisplayText(this);
        }

        internal TreeNode TreeNode { get; }

        public TreeList TreeList { get; }

        public TreeListNode ParentNode { get; }

        public TreeListNodes Nodes { get; }

        public bool HasChildren => Nodes.Count > 0;

        public bool Expanded
        {
            get => TreeNode.IsExpanded;
            set
            {
                if (value)
                {
                    TreeNode.Expand();
                }
                else
                {
                    TreeNode.Collapse();
                }
            }
        }

        /// <summary>
        /// Setting it from code shows the new state without raising AfterCheckNode.
        /// </summary>
        public CheckState CheckState
        {
            get => _checkState;
            set
            {
                _checkState = value;
                TreeList.SetCheckState(this, value);
            }
        }

        /// <summary>
        /// The value of the column at this index; null when the node holds none there.
        /// </summary>
        public object GetValue(int columnIndex) =>
            columnIndex >= 0 && columnIndex < _values.Length ? _values[columnIndex] : null;

        internal void SetCheckStateFromView(CheckState state) => _checkState = state;
    }

    /// <summary>
    /// The child nodes of a node, or the root nodes of a tree.
    /// </summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly TreeList _treeList;
        private readonly TreeListNode _parentNode;

        internal TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            _treeList = treeList;
            _parentNode = parentNode;
        }

        private TreeNodeCollection Items => _parentNode?.TreeNode.Nodes ?? ((TreeView)_treeList).Nodes;

        public int Count => Items.Count;

        public TreeListNode this[int index] => (TreeListNode)Items[index].Tag;

        public void Clear()
        {
            Items.Clear();
            _treeList.OnNodesChanged(_parentNode);
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            // A copy, so the handlers may change the tree while walking it.
            return Items.Cast<TreeNode>().Select(n => (TreeListNode)n.Tag).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal void Add(TreeListNode node) => Items.Add(node.TreeNode);
    }
}
