using MideVio.Presenters.Common;
using EltaZa.Crypto;
using EltaZa.Transfer;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Models.Restore
{
    public class RestoreModel : IRestoreModel
    {
        /// <summary>
        /// Downloads the selected backed-up files into saveFilePath\jobName, keeping their folders
        /// below the job's folder on the storage. A file uploaded encrypted carries its AES key
        /// encrypted with the job's public key; that key is opened with privateKey and the file is
        /// decrypted on download. Returns the number of files that failed.
        /// </summary>
        public async Task<long> RestoreFiles(ITransferFacade transferFacade, FileTransferOptions fileTransferOptions, List<TransferItem> listOfSelectedTransferItem,
            string saveFilePath, string privateKey, bool convertToMbox, string jobName)
        {
            try
            {
                long error = 0;
                ICrypto crypto = CryptoData.SetCryptoMethod(CryptoData.CryptoMethod.BcCrypto);
                foreach (var item in listOfSelectedTransferItem)
                {
                    var remotePath = item.FullName;
                    var jobFolderIndex = remotePath.IndexOf("/" + jobName + "/", StringComparison.Ordinal);
                    var relativePath = jobFolderIndex >= 0 ? remotePath.Substring(jobFolderIndex + jobName.Length + 2) : item.Name;
                    var localPath = Path.Combine(saveFilePath, jobName, relativePath.Replace('/', Path.DirectorySeparatorChar));
                    Directory.CreateDirectory(Path.GetDirectoryName(localPath)!);

                    byte[]? aesKey = null;
                    if (!string.IsNullOrEmpty(item.Key))
                        aesKey = await crypto.DecryptRsaAsync(Convert.FromBase64String(item.Key), crypto.ReadRsaPrivateKeyFromString(privateKey));

                    // An encrypted file is saved as <name>.pb and decrypted beside it under its own name.
                    if (await transferFacade.DownloadFileAsync(aesKey == null ? localPath : localPath + ".pb", remotePath, aesKey!) != ExecutionStatus.Success) error++;
                }
                return error;
            }
            catch (Exception ex) { throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(RestoreFiles))}"); }
        }

        public List<string> GetAllDirectories(string path) => Directory.GetDirectories(path, "*", SearchOption.AllDirectories).ToList();
    }
}
