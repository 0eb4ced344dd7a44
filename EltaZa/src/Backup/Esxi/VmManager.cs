using System.Collections.Specialized;
using VMware.Vim;

namespace EltaZa.Backup.Esxi;

/// <summary>
/// Virtual machine and snapshot operations on a connected ESXi client.
/// </summary>
public class VmManager
{
    private readonly VimClient _client;

    public VmManager(VimClient client)
    {
        _client = client;
    }

    /// <summary>
    /// Returns null when no virtual machine has that name.
    /// </summary>
    public VirtualMachine? FindVirtualMachine(string vmName)
    {
        var filter = new NameValueCollection { { "name", "^" + System.Text.RegularExpressions.Regex.Escape(vmName) + "$" } };
        return (VirtualMachine?)_client.FindEntityView(typeof(VirtualMachine), null, filter, null);
    }

    /// <summary>
    /// Turns on changed block tracking, which QueryChangedDiskAreas needs.
    /// </summary>
    public void EnableCBT(VirtualMachine vm)
    {
        if (vm.Config?.ChangeTrackingEnabled == true)
            return;
        var task = vm.ReconfigVM_Task(new VirtualMachineConfigSpec { ChangeTrackingEnabled = true });
        _client.WaitForTask(task);
    }

    /// <summary>
    /// Creates the snapshot, waits for it and returns its reference.
    /// </summary>
    public ManagedObjectReference CreateSnapshot(VirtualMachine vm, string snapshotName, string description, bool memory, bool quiesce)
    {
        var task = vm.CreateSnapshot_Task(snapshotName, description, memory, quiesce);
        _client.WaitForTask(task);
        vm.UpdateViewData("Snapshot");
        return FindSnapshot(vm.Snapshot?.RootSnapshotList, snapshotName)
               ?? throw new Exception($"Snapshot '{snapshotName}' was not found after it was created.");
    }

    public void RemoveSnapshot(ManagedObjectReference snapshot)
    {
        var task = new VirtualMachineSnapshot(_client, snapshot).RemoveSnapshot_Task(false, true);
        _client.WaitForTask(task);
    }

    /// <summary>
    /// Searches the snapshot tree depth first; null when no snapshot has that name.
    /// </summary>
    public ManagedObjectReference? FindSnapshot(VirtualMachineSnapshotTree[]? trees, string snapshotName)
    {
        if (trees == null)
            return null;
        foreach (var tree in trees)
        {
            if (tree.Name == snapshotName)
                return tree.Snapshot;
            var child = FindSnapshot(tree.ChildSnapshotList, snapshotName);
            if (child != null)
                return child;
        }
        return null;
    }

    /// <summary>
    /// Lists every virtual machine with its guest address and whether its guest is Windows.
    /// </summary>
    public List<VMInfo> GetAllVmNamesWhitIp()
    {
        var views = _client.FindEntityViews(typeof(VirtualMachine), null, null, new[] { "name", "guest" }) ?? new List<ViewBase>();
        return views.OfType<VirtualMachine>()
            .Select(vm => new VMInfo
            {
                VMName = vm.Name!,
                VMIp = vm.Guest?.IpAddress,
                VMOsIsWidowse = vm.Guest?.GuestFamily == "windowsGuest"
            })
            .ToList();
    }
}
