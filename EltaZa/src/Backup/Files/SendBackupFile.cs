using System.Reflection;
using System.Runtime.CompilerServices;
using System.Net.Sockets;
using System.Text;
using EltaZa.Backup.Models;
using EltaZa.Backup.Preparing;
using EltaZa.Crypto;
using EltaZa.Crypto.Creator;
using EltaZa.Transfer.Models;
using Newtonsoft.Json;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Files;
using SelbeRio.Backup.Models;
using SelbeRio.Backup.Models.CommandDetails;
using SelbeRio.Backup.Models.InfoSummary;
using SelbeRio.Common;

namespace EltaZa.Backup.Files;

/// <summary>
/// File backups: files chosen by the job's access policy, from a local folder, a network share or
/// a remote PB agent, are prepared (optionally encrypted) and uploaded one by one; each upload
/// result is yielded as soon as it is known.
/// </summary>
public class SendBackupFile
{
    public async IAsyncEnumerable<FileBackupDetails?> SendBackupToRemoteAsync(SendBackupFileItem sendBackupItem,
        [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        var listFileInfo = await new BackupFile().GetListFileInfoAsync(sendBackupItem.FileAccessPolicy);

        await foreach (var fileBackupDetails in UploadAsync(listFileInfo, sendBackupItem, cancellationToken))
            yield return fileBackupDetails;
    }

    /// <summary>
    /// The share stays connected until the last file has been uploaded.
    /// </summary>
    public async IAsyncEnumerable<FileBackupDetails?> SendNetworkBackupToRemoteAsync(SendBackupFileItem sendBackupItem,
        [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        using var connectToSharedFolder = new ConnectToSharedFolder(sendBackupItem.NetworkAddress!, sendBackupItem.NetworkCredential!);

        await foreach (var fileBackupDetails in SendBackupToRemoteAsync(sendBackupItem, cancellationToken))
            yield return fileBackupDetails;
    }

    /// <summary>
    /// Asks the agent for the files its access policy selects. Null when the agent sends no
    /// complete list.
    /// </summary>
    public async Task<List<FileBackupDetails>?> ListOfPbAgentBackupFiles(SendBackupPbAgentItem sendBackupPbAgentItem, CancellationToken cancellationToken)
    {
        var command = JsonConvert.SerializeObject(new FileCommandDetails
        {
            DestinationAddress = sendBackupPbAgentItem.SourceAddress,
            FileCommandType = FileCommandType.FileList,
            FileAccessPolicy = sendBackupPbAgentItem.FileAccessPolicy
        });

        using var client = new TcpClient(sendBackupPbAgentItem.SourceAddress, AgentSpecifications.FileAgentPort);
        using var stream = client.GetStream();
        var data = Encoding.UTF8.GetBytes(command);
        await stream.WriteAsync(data, 0, data.Length, cancellationToken);

        var received = new StringBuilder();
        var buffer = new byte[65536];
        var decoder = Encoding.UTF8.GetDecoder();
        var charBuffer = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
        int bytesRead;
        while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
        {
            received.Append(charBuffer, 0, decoder.GetChars(buffer, 0, bytesRead, charBuffer, 0));
            if (received.ToString().Contains(AgentSpecifications.EndOfFile))
            {
                var listFileInfo = JsonConvert.DeserializeObject<List<FileInfoSummary>>(received.Replace(AgentSpecifications.EndOfFile, "").ToString());
                return listFileInfo?.Select(fileInfo => new FileBackupDetails
                {
                    LocalFilePath = fileInfo.FullName,
                    FileSize = fileInfo.Length
                }).ToList();
            }
        }
        return null;
    }

    /// <summary>
    /// Receives each listed file from the agent into "Receive Files-&lt;job id&gt;" beside the
    /// application, uploads them, and deletes that folder afterwards. A file the agent cannot send
    /// is left out.
    /// </summary>
    public async IAsyncEnumerable<FileBackupDetails?> SendPbAgentBackupToRemoteAsync(SendBackupPbAgentItem sendBackupPbAgentItem,
        List<FileBackupDetails> fileBackupDetails, [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        var rootPath = $"{Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)}\\{AgentSpecifications.ReceiveFilesDirectory}-{sendBackupPbAgentItem.DirectoryJobId}";
        try
        {
            if (Directory.Exists(rootPath))
                Directory.Delete(rootPath, true);

            var networkStreamWorker = new NetworkStreamWorker();
            var listFileInfo = new List<FileInfoSummary>();
            foreach (var remoteFile in fileBackupDetails)
            {
                cancellationToken.ThrowIfCancellationRequested();
                using var client = new TcpClient(sendBackupPbAgentItem.SourceAddress, AgentSpecifications.FileAgentPort);
                using var stream = client.GetStream();
                var command = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new FileCommandDetails
                {
                    DestinationAddress = sendBackupPbAgentItem.SourceAddress,
                    FileCommandType = FileCommandType.ReceiveFile,
                    ReceiveFilePath = remoteFile.LocalFilePath
                }));
                await stream.WriteAsync(command, 0, command.Length, cancellationToken);

                // "C:\a\b.txt" is stored as "<rootPath>\a\b.txt".
                var remoteDirectory = remoteFile.LocalFilePath.Substring(0, remoteFile.LocalFilePath.LastIndexOf('\\'));
                var directoryPath = remoteDirectory.Replace(remoteDirectory.Split('\\').First(), rootPath);
                Directory.CreateDirectory(directoryPath);
                var localFilePath = directoryPath + "\\" + remoteFile.LocalFilePath.Split('\\').Last();

                if (await networkStreamWorker.ReceivedFileAsync(stream, localFilePath, cancellationToken) == AgentSpecifications.ReceiveCompleted)
                {
                    listFileInfo.Add(new FileInfoSummary
                    {
                        Name = Path.GetFileName(localFilePath),
                        FullName = localFilePath,
                        Length = new FileInfo(localFilePath).Length
                    });
                }
            }

            await foreach (var uploaded in UploadAsync(listFileInfo, sendBackupPbAgentItem, cancellationToken))
                yield return uploaded;
        }
        finally
        {
            if (Directory.Exists(rootPath))
                Directory.Delete(rootPath, true);
        }
    }

    private static async IAsyncEnumerable<FileBackupDetails?> UploadAsync<T>(List<FileInfoSummary> listFileInfo, T sendBackupItem,
        [EnumeratorCancellation] CancellationToken cancellationToken) where T : SendBackupItem
    {
        byte[]? aesKey = null;
        if (sendBackupItem.PublicKey != null)
        {
            ICrypto crypto = new BcCryptoCreator().FactoryMethod();
            aesKey = crypto.GenerateAesKey(256);
        }
        var fileBackupDetailsList = await new PreparingSendBackup<T>().Preparing(listFileInfo, sendBackupItem, aesKey, cancellationToken);

        var uploadItem = new UploadItem()
        {
            FileBackupDetailsList = fileBackupDetailsList,
            AesKey = aesKey,
            RetryAttempt = sendBackupItem.RetryAttempt,
            IsVerifying = sendBackupItem.IsVerifying,
            DestinationId = sendBackupItem.DestinationId,
            StaticToken = sendBackupItem.StaticToken,
            ApiBaseUrl = sendBackupItem.ApiBaseUrl
        };

        await foreach (var fileBackupDetails in sendBackupItem.Transfer.UploadIterativeAsync(uploadItem, cancellationToken))
            yield return fileBackupDetails;
    }
}
