/*
 * Extends IBaseModel with members for setting up an agent on a remote host given its address,
 * username and password. Several results are tuples pairing a flag or value with a string.
 * InstallAgent, CheckOS and CheckOldOSUpdate are synchronous, while copying files and the health
 * check are async.
 */
using MideVio.Models.Base;
using MideVio.Models.DTO.Agent;
using System.Threading.Tasks;

namespace MideVio.Models.InstallAgent;

public interface IInstallAgentModel: IBaseModel
{
    Task<(bool, string)> CopySetupFiles(string ipAddress, string username, string password,
        string rootDestinationPath, string sourceFilePath);

    (bool, string) InstallAgent(string ipAddress, string username, string password,
        string installerPath, string version);

    void ExecuteCommand(string command);

    (string, string) CheckOS(string ip, string username, string password);

    bool IsOldWindows(string caption);

     bool CheckOldOSUpdate(string ipAdress, string username, string password);

    Task<(AgentDto, string)> HealthCheckAsync(string destinationAddress);
}
