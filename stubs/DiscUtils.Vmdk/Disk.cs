// Stand-in for DiscUtils.Vmdk (the VMDK format of DiscUtils), which no registry serves.
// Holds what EltaZa's VmBackup2 uses: the Disk type whose assembly is registered with
// SetupHelper, so that VirtualDisk.OpenDisk opens ".vmdk" files. Only flat extents are read
// (a text descriptor naming one FLAT extent, or a "-flat.vmdk" data file); sparse VMDKs are refused.
using DiscUtils.Internal;

namespace DiscUtils.Vmdk;

public static class Disk
{
    /// <summary>
    /// Opens the disk's flat data file as a raw disk.
    /// </summary>
    internal static VirtualDisk Open(string path, FileAccess access)
    {
        using (var probe = File.OpenRead(path))
        {
            var magic = new byte[4];
            probe.Read(magic, 0, 4);
            if (magic[0] == (byte)'K' && magic[1] == (byte)'D' && magic[2] == (byte)'M' && magic[3] == (byte)'V')
                throw new NotSupportedException("Sparse VMDK files are not supported by this stand-in.");
        }

        var info = new FileInfo(path);
        if (info.Length < 64 * 1024 && !path.EndsWith("-flat.vmdk", StringComparison.OrdinalIgnoreCase))
        {
            // A descriptor: RW <sectors> FLAT "<file>" <offset>
            foreach (var line in File.ReadAllLines(path))
            {
                var parts = line.Trim().Split(' ');
                if (parts.Length >= 4 && parts[2] == "FLAT")
                {
                    var extent = parts[3].Trim('"');
                    return new Raw.Disk(Path.Combine(Path.GetDirectoryName(path)!, extent), access);
                }
            }
        }
        return new Raw.Disk(path, access);
    }
}

[VirtualDiskFactory("VMDK", ".vmdk")]
internal sealed class DiskFactory : VirtualDiskFactory
{
    public override string[] Variants => new[] { "fixed" };

    public override VirtualDiskTypeInfo GetDiskTypeInformation(string variant) => throw new NotSupportedException();

    public override DiskImageBuilder GetImageBuilder(string variant) => throw new NotSupportedException();

    public override VirtualDisk CreateDisk(FileLocator locator, string variant, string path, VirtualDiskParameters diskParameters) =>
        throw new NotSupportedException();

    public override VirtualDisk OpenDisk(string path, FileAccess access) => Disk.Open(path, access);

    public override VirtualDisk OpenDisk(FileLocator locator, string path, FileAccess access) => Disk.Open(locator.GetFullPath(path), access);

    public override VirtualDiskLayer OpenDiskLayer(FileLocator locator, string path, FileAccess access) => throw new NotSupportedException();
}
