/*
 * Sends a Docker backup to a remote destination in one of two ways. SendBackupDockerToRemoteAsync
 * takes every file under a local directory. SendPbAgentBackupToRemoteAsync asks an agent over TCP
 * for a file list, then downloads each file on its own connection into a per-job folder. Both then
 * create a 256-bit AES key only when a public key is given, pass the file list and key to
 * PreparingSendBackup, and upload the result through the item's Transfer with UploadBatchAsync.
 * Each deletes its working folder in a finally block, whatever the outcome, and wraps errors in
 * PbException.
 */
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using Newtonsoft.Json;
using EltaZa.Backup.Preparing;
using EltaZa.Crypto;
using EltaZa.Crypto.Creator;
using EltaZa.Transfer.Models;
using SelbeRio.Backup.Enums;
using SelbeRio.Backup.Models;
using SelbeRio.Backup.Models.CommandDetails;
using SelbeRio.Backup.Models.InfoSummary;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using EltaZa.Backup.Models;
using EltaZa.Transfer;
using SelbeRio;
using IoUtils = SelbeRio.Common.Utils;

namespace EltaZa.Backup.Docker;



public class SendBackupDocker
{
    public async Task<List<FileBackupDetails>> SendBackupDockerToRemoteAsync(SendBackupDockerItem sendBackupItem, CancellationToken cancellationToken)
    {
        try
        {
            // AllDirectories takes in nested files too, such as tar files in an "Image" subfolder.
            List<FileInfoSummary> listFileInfo = Directory
                .GetFiles(sendBackupItem.DirectoryPath, "*", SearchOption.AllDirectories)
                .Select((item) => { return new FileInfo(item); })
                .Select((fileInfo) =>
                {
                    return new FileInfoSummary()
                    {
                        Name = fileInfo.Name,
                        Length = fileInfo.Length,
                        FullName = fileInfo.FullName
                    };
                }).ToList();

            byte[] aesKey = null;
            List<FileBackupDetails> fileBackupParsedList;
            // Without a PublicKey, aesKey stays null and the upload receives a null AesKey.
            if (sendBackupItem.PublicKey != null)
            {
                // استفاده از کریپتو برای رمز‌گذاری فایل‌ها
                ICrypto crypto = new BcCryptoCreator().FactoryMethod();
                aesKey = crypto.GenerateAesKey(256); // کلید AES تولید شده
                fileBackupParsedList = await new PreparingSendBackup<SendBackupDockerItem>().Preparing(listFileInfo, sendBackupItem, aesKey, cancellationToken);
            }
            else
            {
                fileBackupParsedList = await new PreparingSendBackup<SendBackupDockerItem>().Preparing(listFileInfo, sendBackupItem, null, cancellationToken);
            }

            UploadItem uploadItem = new UploadItem()
            {
                FileBackupDetailsList = fileBackupParsedList,
                AesKey = aesKey,
                RetryAttempt = sendBackupItem.RetryAttempt,
                IsVerifying = sendBackupItem.IsVerifying,
                DestinationId = sendBackupItem.DestinationId,
                StaticToken = sendBackupItem.StaticToken,
                ApiBaseUrl = sendBackupItem.ApiBaseUrl
            };
            return await sendBackupItem.Transfer.UploadBatchAsync(uploadItem, cancellationToken);
        }
        catch (Exception e)
        {
            // The original message is kept, but neither the inner exception nor its stack trace is
            // passed on.
            throw new PbException(e.Message, "Class:" + this.GetType().Name + "\nMethod:");

        }
        finally
        {
            // حذف فولدر در مسیر مشخص شده :DirectoryPath
            var getDirectory = new DirectoryInfo(sendBackupItem.DirectoryPath);
            // The parent of DirectoryPath, not the folder itself, is removed recursively, so any
            // sibling folders are deleted too, after success and after failure alike.
            var path = getDirectory.Parent!.FullName;
            if (Directory.Exists(path))
                Directory.Delete(path, true);
        }
    }

    /// <summary>
    /// First sends the serialized command and reads UTF-8 text up to an "&lt;EOF&gt;" marker, which
    /// must be a JSON list of FileInfoSummary. For each entry it opens a new connection and saves
    /// the file under rootPath. Files that fail are dropped from the list, so only the files
    /// received are prepared and uploaded.
    /// </summary>
    public async Task<List<FileBackupDetails>> SendPbAgentBackupToRemoteAsync(DockerCommandDetails fileAgentCommand, SendBackupPbAgentItem sendBackupPbAgentItem, CancellationToken cancellationToken)
    {
        // rootPath stays empty until the file list is parsed, and Directory.Exists("") is false,
        // so an early failure makes the finally block delete nothing.
        var rootPath = string.Empty;
        try
        {
            // ارسال اطلاعات فولدر به عنوان متادیتا
            var fileAgentCommandDetails = JsonConvert.SerializeObject(fileAgentCommand);
            using TcpClient client = new TcpClient(sendBackupPbAgentItem.SourceAddress, AgentSpecifications.DockerAgentPort);
            using NetworkStream stream = client.GetStream();
            byte[] data = System.Text.Encoding.UTF8.GetBytes(fileAgentCommandDetails);
            await stream.WriteAsync(data, 0, data.Length, cancellationToken);
            // خواندن داده‌های فایل به صورت مرحله به مرحله
            StringBuilder receivedDataBuilder = new StringBuilder();
            byte[] buffer = new byte[65536]; // بافر با اندازه 64KB
            // The decoder keeps state between reads, so a multi-byte character split across two
            // reads is still decoded whole; charBuffer is sized with GetMaxCharCount so a full
            // 64KB read always fits.
            var decoder = Encoding.UTF8.GetDecoder();
            char[] charBuffer = new char[Encoding.UTF8.GetMaxCharCount(buffer.Length)];
            bool endOfFile = false;

            Console.WriteLine("Start reading data from the stream...");
            int bytesRead;
            // The loop ends when the agent closes the connection, when ReadAsync returns 0, or
            // when the marker is found.
            while ((bytesRead = await stream.ReadAsync(buffer, 0, buffer.Length, cancellationToken)) > 0)
            {
                int charCount = decoder.GetChars(buffer, 0, bytesRead, charBuffer, 0);
                var chunk = new string(charBuffer, 0, charCount);
                receivedDataBuilder.Append(chunk);
                Console.WriteLine("Received chunk: " + chunk); // لاگ برای هر قطعه داده دریافت شده

                // The whole accumulated text is searched each time, so a marker split across two
                // reads is still found.
                if (receivedDataBuilder.ToString().Contains("<EOF>")) // بررسی پایان فایل
                {
                    receivedDataBuilder.Replace("<EOF>", "");
                    endOfFile = true;
                    break;
                }
            }
            // A connection closed without the marker returns an empty list, and nothing is
            // uploaded and no exception is thrown.
            if (!endOfFile)
            {
                Console.WriteLine("End of file marker not found, exiting...");
                return new List<FileBackupDetails>();
            }
            var dataReceived = receivedDataBuilder.ToString();
            // تبدیل داده‌های دریافت‌شده به لیست FileInfoSummary
            List<FileInfoSummary>? listFileInfo = JsonConvert.DeserializeObject<List<FileInfoSummary>>(dataReceived);
            // JSON text "null" deserializes to null and ends here with an empty result.
            if (listFileInfo == null)
            {
                Console.WriteLine("No file information found, exiting...");
                return new List<FileBackupDetails>();
            }
            // For job id 7, this is the executable's folder plus "\Receive Files-7".
            rootPath = $"{Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)}\\Receive Files-{sendBackupPbAgentItem.DirectoryJobId}";
            // اگر فایلی بود که از قبل یک مسیری داشت باید حذف شود
            if (Directory.Exists(rootPath))
                Directory.Delete(rootPath, true);
            // One worker is shared by every concurrent download.
            var networkStreamWorker = new NetworkStreamWorker();
            // دریافت فایل‌ها از سمت سرور با استفاده از stream
            await Task.WhenAll(new ConcurrentBag<FileInfoSummary>(listFileInfo).Select(async fileInfo =>
            {
                TcpClient localClient = new TcpClient(sendBackupPbAgentItem.SourceAddress, AgentSpecifications.DockerAgentPort);
                using NetworkStream localStream = localClient.GetStream();
                var fileInfoSerialized = JsonConvert.SerializeObject(new DockerCommandDetails()
                {
                    DockerCommandType = DockerCommandType.ReceiveFile,
                    FileAccessPolicy = sendBackupPbAgentItem.FileAccessPolicy
                });
                var fileInfoData = Encoding.UTF8.GetBytes(fileInfoSerialized);
                try
                {
                    Console.WriteLine("Requesting file: " + fileInfo.FullName);

                    await localStream.WriteAsync(fileInfoData, 0, fileInfoData.Length, cancellationToken);
                    // The first backslash segment of the agent's path is replaced with rootPath,
                    // so "C:\data\app" becomes rootPath plus "\data\app".
                    var directoryPath = fileInfo.DirectoryName.Replace(fileInfo.DirectoryName.Split('\\').First(), rootPath) ?? "";
                    if (!Directory.Exists(directoryPath))
                        Directory.CreateDirectory(directoryPath);
                    // چک کردن آیا بین دریافت فایل کنسل شده است
                    cancellationToken.ThrowIfCancellationRequested();
                    // Only the exact result "Receive completed" counts as success. The entry's
                    // FullName is then rewritten to the local copy, so PreparingSendBackup reads
                    // the downloaded file.
                    if (await networkStreamWorker.ReceivedFileAsync(localStream, directoryPath + "\\" + fileInfo.Name, cancellationToken) == "Receive completed")
                    {

                        Console.WriteLine("File received: " + fileInfo.Name);
                        // Tasks can resume on different threads and List is not thread-safe, so
                        // every change to listFileInfo is taken under this lock.
                        lock (listFileInfo)
                            listFileInfo.First(p => p.FullName == fileInfo.FullName).FullName = directoryPath + "\\" + fileInfo.Name;
                    }
                    else
                    {
                        Console.WriteLine("File transfer failed: " + fileInfo.Name);
                        // اگر فایل نتوانستیم پیدا کنیم و داخل پکیج کردن فایل نباشد باید از لیست فایلی که میخواهیم بفرستیم را حذف کنیم
                        lock (listFileInfo)
                            listFileInfo.RemoveAt(listFileInfo.IndexOf(fileInfo));
                    }

                }
                catch (Exception ex)
                {
                    // در صورت بروز خطا در انتقال فایل، لاگ کنید یا آن را به نحوی مدیریت کنید
                    Console.WriteLine($"Error while transferring file: {fileInfo.FullName}, {ex.Message}");
                    // اگر خطایی رخ داد باید فایل حذف شود
                    lock (listFileInfo)
                        listFileInfo.RemoveAt(listFileInfo.IndexOf(fileInfo));
                }
                finally
                {
                    // The stream is disposed by its using declaration, and the client is closed
                    // here whether or not the transfer worked.
                    localClient.Close();
                }
            }).ToArray());
            byte[] aesKey = null;
            List<FileBackupDetails> fileBackupParsedList;
            if (sendBackupPbAgentItem.PublicKey != null)
            {
                // استفاده از کریپتو برای رمز‌گذاری فایل‌ها
                ICrypto crypto = new BcCryptoCreator().FactoryMethod();
                aesKey = crypto.GenerateAesKey(256); // کلید AES تولید شده
                fileBackupParsedList = await new PreparingSendBackup<SendBackupPbAgentItem>().Preparing(listFileInfo, sendBackupPbAgentItem, aesKey, cancellationToken);
            }
            else
            {
                fileBackupParsedList = await new PreparingSendBackup<SendBackupPbAgentItem>().Preparing(listFileInfo, sendBackupPbAgentItem, null, cancellationToken);
            }
            // When nothing is prepared, this returns null, not an empty list like the earlier
            // exits, so callers must handle both.
            if (!fileBackupParsedList.Any())
            {
                Console.WriteLine("No files prepared for backup, exiting...");
                return null;
            }
            UploadItem uploadItem = new UploadItem()
            {
                FileBackupDetailsList = fileBackupParsedList,
                AesKey = aesKey,
                RetryAttempt = sendBackupPbAgentItem.RetryAttempt,
                IsVerifying = sendBackupPbAgentItem.IsVerifying,
                DestinationId = sendBackupPbAgentItem.DestinationId,
                StaticToken = sendBackupPbAgentItem.StaticToken,
                ApiBaseUrl = sendBackupPbAgentItem.ApiBaseUrl
            };
            return await sendBackupPbAgentItem.Transfer.UploadBatchAsync(uploadItem, cancellationToken);
        }
        catch (Exception ex)
        {
            // Unlike the local-folder method, this one adds the async method name and the stack
            // trace to the PbException.
            throw new PbException(ex.Message, $"Class:{this.GetType().Name}\nMethod: {IoUtils.GetActualAsyncMethodName()}\nStackTrace: {ex.StackTrace}");
        }
        finally
        {
            // حذف فولدر در مسیر مشخص شده :rootPath
            if (Directory.Exists(rootPath))
                Directory.Delete(rootPath, true);
        }
    }
    
}
