// Stand-in for VMware.Vim (vSphere Web Services client from PowerCLI), which no registry serves.
// Holds only the types and members EltaZa's Esxi classes call. The hypervisor is not rebuilt:
// Connect reports that no vSphere host can be reached through this stand-in, and every call that
// would go to a host throws the same way, so callers take their error paths.
using System.Collections.Specialized;

namespace VMware.Vim;

public class VimException : Exception
{
    public VimException(string message) : base(message) { }
}

public class ManagedObjectReference
{
    public string? Type { get; set; }
    public string? Value { get; set; }
}

public class ServiceContent
{
}

public abstract class VimClient
{
    public ServiceContent? ServiceContent { get; protected set; }

    protected static VimException NoHost() =>
        new VimException("No vSphere host is reachable: VMware.Vim is a stand-in in this build.");

    public void WaitForTask(ManagedObjectReference task) => throw NoHost();

    public ViewBase GetView(ManagedObjectReference moRef, string[]? properties) => throw NoHost();

    public ViewBase? FindEntityView(Type viewType, ManagedObjectReference? beginEntity, NameValueCollection? filter, string[]? properties) => throw NoHost();

    public List<ViewBase>? FindEntityViews(Type viewType, ManagedObjectReference? beginEntity, NameValueCollection? filter, string[]? properties) => throw NoHost();
}

public class VimClientImpl : VimClient
{
    public bool IgnoreServerCertificateErrors { get; set; }

    public ServiceContent Connect(string serviceUrl) => throw NoHost();

    public void Login(string username, string password) => throw NoHost();

    public void Logout() => throw NoHost();

    public void Disconnect()
    {
    }
}

public abstract class ViewBase
{
    protected ViewBase(VimClient client, ManagedObjectReference moRef)
    {
        Client = client;
        MoRef = moRef;
    }

    public VimClient Client { get; }
    public ManagedObjectReference MoRef { get; }

    public void UpdateViewData(params string[] properties) => Client.GetView(MoRef, properties);
}

public class VirtualMachine : ViewBase
{
    public VirtualMachine(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }

    public string? Name { get; set; }
    public VirtualMachineConfigInfo? Config { get; set; }
    public VirtualMachineSnapshotInfo? Snapshot { get; set; }
    public VirtualMachineFileLayoutEx? LayoutEx { get; set; }
    public GuestInfo? Guest { get; set; }

    public ManagedObjectReference CreateSnapshot_Task(string name, string description, bool memory, bool quiesce) =>
        throw new VimException("No vSphere host is reachable: VMware.Vim is a stand-in in this build.");

    public ManagedObjectReference ReconfigVM_Task(VirtualMachineConfigSpec spec) =>
        throw new VimException("No vSphere host is reachable: VMware.Vim is a stand-in in this build.");

    public DiskChangeInfo QueryChangedDiskAreas(ManagedObjectReference snapshot, int deviceKey, long startOffset, string? changeId) =>
        throw new VimException("No vSphere host is reachable: VMware.Vim is a stand-in in this build.");
}

public class VirtualMachineSnapshot : ViewBase
{
    public VirtualMachineSnapshot(VimClient client, ManagedObjectReference moRef) : base(client, moRef) { }

    public VirtualMachineConfigInfo? Config { get; set; }

    public ManagedObjectReference RemoveSnapshot_Task(bool removeChildren, bool? consolidate) =>
        throw new VimException("No vSphere host is reachable: VMware.Vim is a stand-in in this build.");
}

public class VirtualMachineConfigSpec
{
    public bool? ChangeTrackingEnabled { get; set; }
}

public class VirtualMachineConfigInfo
{
    public bool? ChangeTrackingEnabled { get; set; }
    public VirtualHardware? Hardware { get; set; }
}

public class VirtualHardware
{
    public VirtualDevice[] Device { get; set; } = Array.Empty<VirtualDevice>();
}

public class GuestInfo
{
    public string? IpAddress { get; set; }
    public string? GuestFamily { get; set; }
}

public class VirtualMachineSnapshotInfo
{
    public VirtualMachineSnapshotTree[]? RootSnapshotList { get; set; }
}

public class VirtualMachineSnapshotTree
{
    public string? Name { get; set; }
    public ManagedObjectReference? Snapshot { get; set; }
    public VirtualMachineSnapshotTree[]? ChildSnapshotList { get; set; }
}

public class VirtualMachineFileLayoutEx
{
    public VirtualMachineFileLayoutExDiskLayout[] Disk { get; set; } = Array.Empty<VirtualMachineFileLayoutExDiskLayout>();
}

public class VirtualMachineFileLayoutExDiskLayout
{
    public int Key { get; set; }
}

public class Description
{
    public string? Label { get; set; }
}

public class VirtualDevice
{
    public int Key { get; set; }
    public Description? DeviceInfo { get; set; }
    public VirtualDeviceBackingInfo? Backing { get; set; }
}

public class VirtualDisk : VirtualDevice
{
}

public class VirtualDeviceBackingInfo
{
}

public class VirtualDeviceFileBackingInfo : VirtualDeviceBackingInfo
{
    public string? FileName { get; set; }
}

public class VirtualDiskFlatVer2BackingInfo : VirtualDeviceFileBackingInfo
{
    public string? ChangeId { get; set; }
}

public class VirtualDiskSparseVer2BackingInfo : VirtualDeviceFileBackingInfo
{
    public string? ChangeId { get; set; }
}

public class DiskChangeInfo
{
    public long StartOffset { get; set; }
    public long Length { get; set; }
    public DiskChangeExtent[]? ChangedArea { get; set; }
}

public class DiskChangeExtent
{
    public long Start { get; set; }
    public long Length { get; set; }
}
