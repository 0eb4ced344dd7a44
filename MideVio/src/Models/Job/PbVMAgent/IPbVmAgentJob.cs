/*
 * Declares a connect call that returns a VimClientImpl, which VmInfoList then takes to produce a
 * list of VMInfo entries.
 */
using EltaZa.Backup.Esxi;
using VMware.Vim;

namespace MideVio.Models.Job.PbVMAgent
{
    public interface IPbVmAgentJob
    {
        VimClientImpl ConnectToVm(string ip, string username, string password);
        List<VMInfo> VmInfoList(VimClientImpl client);
    }
}
