/*
 * Connects to a VMware host through VmAuthentication and lists its VMs through a VmManager
 * wrapping the returned client, so ConnectToVm must run before VmInfoList.
 */
using System.Collections.Generic;
using EltaZa.Backup.Esxi;
using VMware.Vim;

namespace MideVio.Models.Job.PbVMAgent;

public class PbVmAgentJob : IPbVmAgentJob
{ 
    public VimClientImpl ConnectToVm(string ip , string username ,string password)
    {
        var vMwareVmAuthentication = new VmAuthentication(ip, username, password);
        return vMwareVmAuthentication.Connect();
    }
    public List<VMInfo> VmInfoList(VimClientImpl client)
    { 
        var vmManager = new VmManager(client);
        var getListVm= vmManager.GetAllVmNamesWhitIp();
        return getListVm;
    }
}
