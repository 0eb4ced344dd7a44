using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using MideVio.Models.Job;
using MideVio.Presenters.Common;
using SelbeRio.Backup.Models.InfoSummary;
using SelbeRio.Exceptions;

namespace MideVio.Views.UserControls.Job.PbAgent;

partial class UcPbAgentSelectDirectory : UserControl
{
    // ---------------- وابستگی‌ها و حالت ----------------

    private readonly IJobModel _jobModel;

    /// <summary>
    /// مسیرهای انتخاب‌شده که موقع ساخت و باز کردن درخت‌ها روی نودها مپ می‌شوند.
    /// </summary>
    private readonly HashSet<string> _listSelectedDirectory = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>کش موقت لیست فولدرها برای هر مسیر (جلوگیری از کال شبکه تکراری).</summary>
    private readonly Dictionary<string, List<DirectoryInfoSummary>> _dirCache = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>آدرس سرور مقصد فعلی (برای lazy load روی هر دو درخت).</summary>
    private string _destinationAddress;

    // ---------------- سازنده ----------------

    public UcPbAgentSelectDirectory(IJobModel jobModel)
    {
        _jobModel = jobModel;
        InitializeComponent();

        // ستون متنی
        var treeListColumn1 = new TreeListColumn
        {
            Visible = true
        };
        // The column order fixes the indexes used by GetValue: 0 is the display name and 1 is the
        // full path.
        treeListFileResource.Columns.Add(treeListColumn1);
        treeListUserProfile.Columns.Add(new TreeListColumn { Visible = true });

        // ستون پنهان برای مسیر کامل
        var treeListColumn2 = new TreeListColumn
        {
            Visible = false
        };
        // The full path is read back from this hidden column when loading children and when
        // collecting checked paths.
        treeListFileResource.Columns.Add(treeListColumn2);
        treeListUserProfile.Columns.Add(new TreeListColumn { Visible = false });

        InitializeEventHandlers();
    }

    // =============================================================
    //  هندلرهای تب
    // =============================================================

    private void InitializeEventHandlers()
    {
        ucTabSelect1.btnFileResource.Click += async (_, _) =>
        {
            if (ucTabSelect1.CurrentSelectTab == "FileResource")
                return;

            // The tree handlers are off while nodes are built and paths expanded, so BeforeExpand
            // and AfterCheckNode do not react to the code's own changes. The finally block
            // re-attaches them even after an exception.
            DetachHandlers();
            treeListFileResource.BeginUpdate();
            treeListUserProfile.BeginUpdate();

            try
            {
                await AddFileResourceNodes();

                
                // Re-walking the selection on each tab switch costs little, because
                // EnsureChildrenLoaded only loads nodes that still hold a placeholder.
                if (_listSelectedDirectory.Count > 0)
                {
                    await ExpandSelectedPaths(treeListFileResource, _listSelectedDirectory);
                }

                treeListFileResource.Visible = true;
                treeListUserProfile.Visible = false;
                // BeforeExpand reads CurrentSelectTab to choose the tree, so this value must match
                // the visible tree.
                ucTabSelect1.CurrentSelectTab = "FileResource";
            }
            finally
            {
                treeListFileResource.EndUpdate();
                treeListUserProfile.EndUpdate();
                AttachHandlers();
            }
        };

        ucTabSelect1.btnUserProfile.Click += async (_, _) =>
        {
            if (ucTabSelect1.CurrentSelectTab == "UserProfile")
                return;

            DetachHandlers();
            treeListFileResource.BeginUpdate();
            treeListUserProfile.BeginUpdate();

            try
            {
                progressPanelPb.Visible = true;
                await AddUserProfileNodes();
                progressPanelPb.Visible = false;

                if (_listSelectedDirectory.Count > 0)
                {
                    await ExpandSelectedPaths(treeListUserProfile, _listSelectedDirectory);
                }

                treeListFileResource.Visible = false;
                treeListUserProfile.Visible = true;
                ucTabSelect1.CurrentSelectTab = "UserProfile";
            }
            finally
            {
                treeListFileResource.EndUpdate();
                treeListUserProfile.EndUpdate();
                AttachHandlers();
            }
        };
    }

    // =============================================================
    //  ساخت ریشه‌های lazy
    // =============================================================

    private async Task AddUserProfileNodes()
    {
        // The tree is built only once. If the server returns no profiles, the tree stays empty and
        // the next tab switch queries again.
        if (treeListUserProfile.Nodes.Count > 0)
            return;

        try
        {
            var listUserProfile = await _jobModel.GetListUserProfilePbAgentAsync(_destinationAddress);

            foreach (var directory in listUserProfile)
            {
                // The placeholder is appended before the real children, so Nodes[0] stays
                // "Loading..." and HasDummyNode still treats this root as unloaded. The first
                // expand clears these preloaded children and fetches them again.
                var rootNode = treeListUserProfile.AppendNode(new object[] { directory.Name, directory.FullName }, null);
                AddDummyNode(treeListUserProfile, rootNode);

                var childDirs = await _jobModel.GetListDirectoryPbAgentAsync(_destinationAddress, directory.FullName);
                // Select is lazy: AppendNode runs only when the foreach below enumerates
                // childNodes. A second enumeration would append the nodes a second time.
                var childNodes = childDirs.Select(directoryInfoSummary =>
                    treeListUserProfile.AppendNode(new object[] { directoryInfoSummary.Name, directoryInfoSummary.FullName }, rootNode));
                foreach (var childNode in childNodes)
                {
                    AddDummyNode(treeListUserProfile, childNode);
                }
            }
        }
        catch (PbException )
        {
            UtilsDesktopApp.ShowMessage("Could not connect to the destination server, please try again!");
        }
    }

    private async Task AddFileResourceNodes()
    {
        if (treeListFileResource.Nodes.Count > 0)
            return;

        try
        {
            var listDrive = await _jobModel.GetListPartitionPbAgentAsync(_destinationAddress);

            foreach (var partition in listDrive)
            {
                // A partition has no separate full path, so its name fills both columns. Its check
                // state comes from an exact-case match against the selection.
                var rootNode = treeListFileResource.AppendNode(
                    new object[] { partition.Name, partition.Name }, null,
                    _listSelectedDirectory.Any(p => p.Equals(partition.Name))
                        ? CheckState.Checked
                        : CheckState.Unchecked);
                AddDummyNode(treeListFileResource, rootNode);

                var childDirs = await _jobModel.GetListDirectoryPbAgentAsync(_destinationAddress, partition.Name);
                var childNodes = childDirs.Select(directoryInfoSummary =>
                    treeListFileResource.AppendNode(new object[] { directoryInfoSummary.Name, directoryInfoSummary.FullName }, rootNode));
                foreach (var childNode in childNodes)
                {
                    AddDummyNode(treeListFileResource, childNode);
                }
            }
        }
        catch (PbException)
        {
            UtilsDesktopApp.ShowMessage("Could not connect to the source server, please try again!");
        }
    }

    // =============================================================
    //  مقداردهی اولیه — async و lazy-aware
    // =============================================================

    /// <summary>
    /// مقداردهی اولیه با آدرس مقصد و مسیرهای انتخاب‌شده (جدا شده با U+0F0D «།»).
    /// درخت‌ها به‌صورت lazy ساخته می‌شوند و selection به آن‌ها مپ می‌شود.
    /// </summary>
    public async Task InitializeTreeView(string destinationAddress, string selectedDirectory)
    {
        _destinationAddress = destinationAddress;
        _dirCache.Clear();

        // Clearing first keeps a previous job's selection from carrying over.
        _listSelectedDirectory.Clear();
        if (!string.IsNullOrEmpty(selectedDirectory))
        {
            // The delimiter is U+0F0D, the same one GetAllCheckedNodeValues writes after every
            // path. RemoveEmptyEntries drops the empty piece after the trailing delimiter, so
            // "C:\A།D:\B།" gives two paths.
            string[] directories = selectedDirectory.Split('།', StringSplitOptions.RemoveEmptyEntries);
            foreach (var directory in directories)
            {
                _listSelectedDirectory.Add(directory);
            }
        }

        DetachHandlers();
        treeListFileResource.BeginUpdate();
        treeListUserProfile.BeginUpdate();

        try
        {
            // Clearing both trees lets the Nodes.Count guards rebuild against the new address. The
            // profile tree is rebuilt only when its tab is opened.
            treeListFileResource.ClearNodes();

            treeListUserProfile.ClearNodes();

            await AddFileResourceNodes();

            if (_listSelectedDirectory.Count > 0)
            {
                await ExpandSelectedPaths(treeListFileResource, _listSelectedDirectory);
            }
        }
        finally
        {
            treeListFileResource.EndUpdate();
            treeListUserProfile.EndUpdate();
            AttachHandlers();
        }
    }

    // =============================================================
    //  مشترک detach/attach
    // =============================================================

    private void DetachHandlers()
    {
        // ── detach ──
        treeListFileResource.BeforeExpand -= TreeListDirectory_BeforeExpand;
        treeListFileResource.AfterCheckNode -= TreeListDirectory_AfterCheckNode;
        treeListFileResource.CustomDrawNodeCell -= TreeListDirectory_CustomDrawNodeCell;

        treeListUserProfile.BeforeExpand -= TreeListDirectory_BeforeExpand;
        treeListUserProfile.AfterCheckNode -= TreeListDirectory_AfterCheckNode;
        treeListUserProfile.CustomDrawNodeCell -= TreeListDirectory_CustomDrawNodeCell;
    }

    // =============================================================
    //  مپ کردن selection به درخت‌های lazy (با ریشه‌یابی و lazy load)
    // =============================================================

    /// <summary>
    /// برای هر مسیر در selectedPaths: قطعه به قطعه پایین می‌رویم و هر قطعه‌ای
    /// که هنوز فرزندانش بارگیری نشده (نود با DummyNode)
    /// به‌صورت async محتوایش را بار می‌کنیم.
    /// </summary>
    private async Task ExpandSelectedPaths(TreeList treeList, IEnumerable<string> selectedPaths)
    {
        // Blank and duplicate paths are dropped, so each path is walked from its root only once.
        foreach (var path in selectedPaths
                     .Where(p => !string.IsNullOrWhiteSpace(p))
                     .Distinct(StringComparer.OrdinalIgnoreCase)
                     .OrderBy(p => p, StringComparer.OrdinalIgnoreCase))
        {
            await ExpandPath(treeList, path);
        }
    }

    /// <summary>
    /// مسیر را قطعه‌به‌قطعه به‌صورت lazy روی درخت باز می‌کند.
    /// </summary>
    private async Task ExpandPath(TreeList treeList, string fullPath)
    {
        // Paths without a root are skipped. For example, "D:\Data\Logs" gives root "D:\" and
        // segments "Data" and "Logs". The root must equal a top-level node's display text,
        // ignoring case. The paths are the agent's Windows paths, so they are parsed as such on
        // any system (on Unix Path.GetPathRoot gives "" and '\' is no separator).
        var root = fullPath.Length > 2 && fullPath[1] == ':' ? fullPath.Substring(0, 3) : null;
        if (string.IsNullOrEmpty(root))
            return;

        var segments = fullPath.Substring(root.Length)
            .Split('\\', '/')
            .Where(p => !string.IsNullOrWhiteSpace(p))
            .ToList();

        var current = FindChildByName(treeList.Nodes, root);
        if (current is null) return;

        foreach (var name in segments)
        {
            // Only the ancestors of the target get their children loaded. The target node keeps
            // its placeholder until the user expands it.
            await EnsureChildrenLoaded(treeList, current);
            var next = FindChildByName(current.Nodes, name);
            if (next is null) return;
            current = next;
        }
    }

    /// <summary>
    /// اگر node هنوز children واقعی ندارد (فقط DummyNode)
    /// آن‌ها را از سرور (یا کش) می‌گیرد و درج می‌کند.
    /// </summary>
    private async Task EnsureChildrenLoaded(TreeList treeList, TreeListNode node)
    {
        if (node is null) return;

        // فقط وقتی واقعاً باز نشده بار می‌کنیم (DummyNode)
        if (!HasDummyNode(node)) return;

        // حذف dummy قبل از بارگیری فرزندان
        node.Nodes.Clear();

        // مسیر را از روی value نود می‌خوانیم.
        var directoryPath = node.GetValue(1)?.ToString();
        // By this point the placeholder has already been removed.
        if (string.IsNullOrEmpty(directoryPath))
            return;

        try
        {
            // The cache is keyed by path, ignoring case, and is used only here. BeforeExpand
            // always fetches from the server.
            if (!_dirCache.TryGetValue(directoryPath, out var childDirs))
            {
                // ToList materializes the server result once, so the cached list can be enumerated
                // again.
                childDirs = (await _jobModel.GetListDirectoryPbAgentAsync(_destinationAddress, directoryPath)).ToList();
                _dirCache[directoryPath] = childDirs;
            }

            var childNodes = childDirs.Select(d => treeList.AppendNode(
                new object[] { d.Name, d.FullName }, node,
                _listSelectedDirectory.Contains(d.FullName) ? CheckState.Checked : CheckState.Unchecked));

            foreach (var childNode in childNodes)
            {
                AddDummyNode(treeList, childNode);
            }
        }
        catch (Exception exc)
        {
            node.Nodes.Clear();
            AddDummyNode(treeList, node);
            // Any failure is shown as a message, and the walk then stops at this node because no
            // children were added; the placeholder is put back so a later expand tries again.
            UtilsDesktopApp.ShowMessage(exc.Message);
        }
    }

    private static TreeListNode FindChildByName(TreeListNodes nodes, string nodeName)
    {
        foreach (TreeListNode node in nodes)
        {
            // Matching uses the display name in column 0, not the full path in column 1.
            if (string.Equals(node.GetValue(0)?.ToString(), nodeName, StringComparison.OrdinalIgnoreCase))
                return node;
        }
        return null;
    }

    /// <summary>
    /// This method must stay paired with DetachHandlers. Calling it twice without a detach would
    /// subscribe every handler twice.
    /// </summary>
    private void AttachHandlers()
    {
        // ── attach ──
        treeListFileResource.BeforeExpand += TreeListDirectory_BeforeExpand;
        
        treeListFileResource.AfterCheckNode += TreeListDirectory_AfterCheckNode;
        treeListFileResource.CustomDrawNodeCell += TreeListDirectory_CustomDrawNodeCell;

        treeListUserProfile.BeforeExpand += TreeListDirectory_BeforeExpand;
        
        treeListUserProfile.AfterCheckNode += TreeListDirectory_AfterCheckNode;
        treeListUserProfile.CustomDrawNodeCell += TreeListDirectory_CustomDrawNodeCell;
    }

    // =============================================================
    //  رابط UI
    // =============================================================

    private void TreeListDirectory_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
    {
        e.Appearance.Font = new Font(Project.Project_Font, 9, FontStyle.Bold);
        // Every unexpanded folder draws bold, because its placeholder counts as a child.
        e.Appearance.Font = e.Node.HasChildren
            ? new Font(Project.Project_Font, 9, FontStyle.Bold)
            : new Font(Project.Project_Font, 8.5f);
    }
    // ---------------------------- Check State Handlers ---------------------------
    /// <summary>
    /// این متد زمانی اجرا می شود که وضعیت تیک یک نود تغییر کرده باشد!
    /// </summary>
    private void TreeListDirectory_AfterCheckNode(object sender, NodeEventArgs e)
    {
        switch (e.Node.CheckState)
        {
            case CheckState.Unchecked:
                // HasChildren is also true for a node that holds only the placeholder.
                if (e.Node.HasChildren)
                {
                    // یعنی کل درخت آن شاخه قرار است، تیکش برداشته شود
                    // ما باید هر چقدر به پایین رفتیم مجدد همه تیک ها را بردازیم
                    UncheckAllChildNodes(e.Node);
                }
                else
                {
                    // نود انتخاب شده یک برگ درخت فولدرهاست
                    // نود والد تیکش زده شده است، این نود جز آن درخت فرزندان زده شده است
                    // یعنی که ما درخت را شکسته ایم و آن تیک والد را برداشته ایم
                    // چون فقط یکی از فرزندانش را برداشته ایم، یعنی که تیک آن درخت اصلی برداشته شود
                    // پس باید پدر را مجدد تیک را برداریم که کاربر متوجه شود که اینجا دقیقا شاخه شکسته است
                    UncheckParentNode(e.Node);
                }
                break;
            // Checked cascades only into an expanded node. Children of a collapsed node keep their
            // state, and only the parent's path is collected for them.
            case CheckState.Checked:
                // فقط اگر نود باز شده باشد، همه نودهای زیرمجموعه آن تیک می خورند
                if (e.Node.Expanded)
                    CheckAllChildNodes(e.Node, true);
                break;
        }
    }

    private void UncheckAllChildNodes(TreeListNode node)
    {
        foreach (TreeListNode childNode in node.Nodes)
        {
            childNode.CheckState = CheckState.Unchecked;
            if (childNode.HasChildren)
                UncheckAllChildNodes(childNode);
        }
    }

    /// <summary>
    /// تیک نود والد را برمی دارد.
    /// </summary>
    private void UncheckParentNode(TreeListNode node)
    {
        // Only the direct parent is unchecked. Higher ancestors keep their checks.
        var parentNode = node.ParentNode;
        if (parentNode is not null)
            parentNode.CheckState = CheckState.Unchecked;
    }

    private void CheckAllChildNodes(TreeListNode node, bool check)
    {
        foreach (TreeListNode childNode in node.Nodes)
        {
            childNode.CheckState = check ? CheckState.Checked : CheckState.Unchecked; // true or false
            if (childNode.HasChildren)
                CheckAllChildNodes(childNode, check);
        }
    }

    // ---------------------------- Expanding Node Handlers ---------------------------

    private async void TreeListDirectory_BeforeExpand(object sender, BeforeExpandEventArgs e)
    {
        TreeListNode expandedNode;
        try
        {
            expandedNode = e.Node;

            if (!HasDummyNode(expandedNode))
                return;

            expandedNode.Nodes.Clear();


            // Returns when the path text is null.
            if (expandedNode.GetValue(1).ToString() is not { } dirPath)
                return;

            var directoryList = await _jobModel.GetListDirectoryPbAgentAsync(
                _destinationAddress, dirPath);

            // The target tree is picked from the current tab, not from the sender.
            if (ucTabSelect1.CurrentSelectTab == "FileResource")
            {
                var nodes = directoryList.Select(directoryInfoSummary =>
                    treeListFileResource.AppendNode(
                        new object[] { directoryInfoSummary.Name, directoryInfoSummary.FullName }, expandedNode,
                        _listSelectedDirectory.Any(p => p.Equals(directoryInfoSummary.FullName))
                            ? CheckState.Checked
                            : CheckState.Unchecked));

                foreach (var node in nodes)
                {
                    AddDummyNode(treeListFileResource, node);
                }
            }
            else
            {
                var nodes = directoryList.Select(directoryInfoSummary =>
                    treeListUserProfile.AppendNode(
                        new object[] { directoryInfoSummary.Name, directoryInfoSummary.FullName }, expandedNode,
                        _listSelectedDirectory.Any(p => p.Equals(directoryInfoSummary.FullName))
                            ? CheckState.Checked
                            : CheckState.Unchecked));
                foreach (var node in nodes)
                {
                    AddDummyNode(treeListUserProfile, node);
                }
                
            }
        }
        catch (Exception exception)
        {
            e.Node.Nodes.Clear();
            AddDummyNode(e.Node.TreeList, e.Node);
            UtilsDesktopApp.ShowMessage($"Could not connect to the source server, please try again!\n{exception.Message}");
        }
    }

    /// <summary>
    /// یک نود dummy اضافه می کند
    /// </summary>
    private void AddDummyNode(TreeList treeList, TreeListNode node)
    {
        // اضافه کردن یک نود dummy تا پیکانک ظاهر شود
        treeList.AppendNode(new object[] { "Loading..." }, node);
    }

    // بررسی اینکه آیا نود فقط دارای نود dummy است
    private bool HasDummyNode(TreeListNode node)
    {
        // Placeholder detection looks only at the text of the first child's column 0. Any first
        // child whose name is "Loading..." counts as unloaded.
        return node.Nodes.Count > 0 && node.Nodes[0].GetValue(0).ToString() == "Loading...";
    }

    /// <summary>
    /// Each checked path is followed by U+0F0D, so the result has a trailing delimiter and is empty
    /// when nothing is checked. The format matches what InitializeTreeView parses.
    /// </summary>
    public string GetAllCheckedNodeValues()
    {
        // جمع آوری همه نودها با وضعیت تیک
        var selectedNodes = new StringBuilder();

        foreach (TreeListNode node in treeListFileResource.Nodes)
        {
            foreach (var value in GetCheckedNodeValues(node))
            {
                selectedNodes.Append($"{value}།");
            }
        }

        foreach (TreeListNode node in treeListUserProfile.Nodes)
        {
            foreach (var value in GetCheckedNodeValues(node))
            {
                selectedNodes.Append($"{value}།");
            }
        }
        
        return selectedNodes.ToString();
    }

    private IEnumerable<string> GetCheckedNodeValues(TreeListNode node)
    {
        var selectedValues = new List<string>();

        // Placeholders carry no column 1 value, so they are skipped even when a cascade has
        // checked them. A checked parent and its checked children are all listed, for example both
        // "C:\A" and "C:\A\B".
        if (node.CheckState == CheckState.Checked && node.GetValue(1) is not null)
        {
            selectedValues.Add(node.GetValue(1).ToString());
        }

        foreach (TreeListNode childNode in node.Nodes)
        {
            selectedValues.AddRange(GetCheckedNodeValues(childNode));
        }

        return selectedValues;
    }
}
