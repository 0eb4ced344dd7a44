namespace SelbeRio.Common;

/// <summary>
/// Agent ports run consecutively from 1380 to 1386, one per agent or listener; a new or moved port
/// must not collide with an existing value, since two listeners cannot bind the same port. The
/// strings are fixed texts, and EndOfFile is the literal "&lt;EOF&gt;". All members are const, so
/// their values are compiled into referencing assemblies and a change takes effect there only after
/// rebuilding.
/// </summary>
public static class AgentSpecifications
{
    // -- Ports --

    /// <summary>
    /// SqlAgentPort
    /// </summary>
    public const int SqlAgentPort = 1380;

    /// <summary>
    /// FileAgentPort
    /// </summary>
    public const int FileAgentPort = 1381;

    /// <summary>
    /// WindowsAccountManagementPort
    /// </summary>
    public const int WindowsAccountManagementPort = 1382;

    /// <summary>
    /// DockerAgentPort
    /// </summary>
    public const int DockerAgentPort = 1383;

    /// <summary>
    /// UpdateAgentPort
    /// </summary>
    public const int UpdateAgentPort = 1384;

    /// <summary>
    /// MainServiceAgentPort
    /// </summary>
    public const int MainServiceAgentPort = 1385;
    
    /// <summary>
    /// MainHealthCheck
    /// </summary>
    public const int MainHealthCheck = 1386;

    /// <summary>
    /// BackupCompleted
    /// </summary>
    public const string BackupCompleted = "Backup completed";

    /// <summary>
    /// FileSentSuccessfully
    /// </summary>
    public const string FileSentSuccessfully = "File sent successfully";

    /// <summary>
    /// BackupOperationFailed
    /// </summary>
    public const string BackupOperationFailed = "Backup operation failed";

    /// <summary>
    /// SyvoLorException
    /// </summary>
    public const string SyvoLorException = "Syvolor exception";

    /// <summary>
    /// ReceiveCompleted
    /// </summary>
    public const string ReceiveCompleted = "Receive completed";

    /// <summary>
    /// ServiceRunning
    /// </summary>
    public const string ServiceRunning = "Service is running";

    /// <summary>
    /// ReceiveFilesDirectory
    /// </summary>
    public const string ReceiveFilesDirectory = "Receive Files";

    /// <summary>
    /// EndOfFile
    /// </summary>
    public const string EndOfFile = "<EOF>";

    /// <summary>
    /// CreateAccountSuccessfully
    /// </summary>
    public const string CreateAccountSuccessfully = "Create Account Successfully";

    /// <summary>
    /// ExistUser
    /// </summary>
    public const string ExistUser = "Exist User";

    /// <summary>
    /// DirectorySize
    /// </summary>
    public const string DirectorySize = "Directory size";

    /// <summary>
    /// CalculateMd5
    /// </summary>
    public const string CalculateMd5 = "Calculate Md5";
}
