using System.ComponentModel;
using System.Net;
using System.Runtime.InteropServices;

namespace EltaZa.Backup.Files;

/// <summary>
/// Connects this process to a Windows network share (\\server\share) with the given credentials
/// for as long as the object lives; Dispose cancels the connection.
/// </summary>
public class ConnectToSharedFolder : IDisposable
{
    private readonly string _networkName;

    public ConnectToSharedFolder(string networkName, NetworkCredential credentials)
    {
        _networkName = networkName;

        var netResource = new NetResource
        {
            Scope = ResourceScope.GlobalNetwork,
            ResourceType = ResourceType.Disk,
            DisplayType = ResourceDisplaytype.Share,
            RemoteName = networkName
        };

        var userName = string.IsNullOrEmpty(credentials.Domain)
            ? credentials.UserName
            : $@"{credentials.Domain}\{credentials.UserName}";

        // Until the connection is made there is nothing for the finalizer to cancel.
        GC.SuppressFinalize(this);
        var result = WNetAddConnection2(netResource, credentials.Password, userName, 0);
        if (result != 0)
            throw new Win32Exception(result, "Error connecting to remote share");
        GC.ReRegisterForFinalize(this);
    }

    /// <summary>
    /// Names of the disk shares the server offers, e.g. "Public" for \\server\Public.
    /// </summary>
    public List<string> ListShares()
    {
        var server = _networkName.TrimStart('\\').Split('\\')[0];
        var shares = new List<string>();
        int entriesRead = 0, totalEntries = 0, resumeHandle = 0;
        var result = NetShareEnum(server, 1, out var buffer, -1, ref entriesRead, ref totalEntries, ref resumeHandle);
        if (result != 0)
            throw new Win32Exception(result, "Error listing the shares of " + server);
        try
        {
            var size = Marshal.SizeOf(typeof(ShareInfo1));
            for (var i = 0; i < entriesRead; i++)
            {
                var info = (ShareInfo1)Marshal.PtrToStructure(new IntPtr(buffer.ToInt64() + i * size), typeof(ShareInfo1))!;
                // Only disk shares; printers, IPC$ and the administrative shares are left out.
                if (info.Type == 0)
                    shares.Add(info.NetName);
            }
        }
        finally
        {
            NetApiBufferFree(buffer);
        }
        return shares;
    }

    public void Dispose()
    {
        WNetCancelConnection2(_networkName, 0, true);
        GC.SuppressFinalize(this);
    }

    ~ConnectToSharedFolder()
    {
        WNetCancelConnection2(_networkName, 0, true);
    }

    [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
    private static extern int WNetAddConnection2(NetResource netResource, string password, string username, int flags);

    [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
    private static extern int WNetCancelConnection2(string name, int flags, bool force);

    [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
    private static extern int NetShareEnum(string serverName, int level, out IntPtr bufPtr, int prefMaxLen, ref int entriesRead, ref int totalEntries, ref int resumeHandle);

    [DllImport("netapi32.dll")]
    private static extern int NetApiBufferFree(IntPtr buffer);

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private struct ShareInfo1
    {
        public string NetName;
        public uint Type;
        public string Remark;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    private class NetResource
    {
        public ResourceScope Scope;
        public ResourceType ResourceType;
        public ResourceDisplaytype DisplayType;
        public int Usage;
        public string? LocalName;
        public string? RemoteName;
        public string? Comment;
        public string? Provider;
    }

    private enum ResourceScope
    {
        Connected = 1,
        GlobalNetwork,
        Remembered,
        Recent,
        Context
    }

    private enum ResourceType
    {
        Any = 0,
        Disk = 1,
        Print = 2,
        Reserved = 8,
    }

    private enum ResourceDisplaytype
    {
        Generic = 0x0,
        Domain = 0x01,
        Server = 0x02,
        Share = 0x03,
        File = 0x04,
        Group = 0x05,
        Network = 0x06,
        Root = 0x07,
        Shareadmin = 0x08,
        Directory = 0x09,
        Tree = 0x0a,
        Ndscontainer = 0x0b
    }
}
