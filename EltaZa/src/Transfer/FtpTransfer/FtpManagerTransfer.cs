/*
 * Runs FTP jobs against one server: creating a directory, deleting a file or a whole directory
 * tree, listing a directory or every file beneath it, and checking whether a path exists. It also
 * asks an HTTP API how much space is used. Host, credentials and port come from the inherited
 * settings, and only the nested Builder can fill them in. Most public methods open their own
 * AsyncFtpClient, connect, run one command, disconnect, and rethrow any failure as a PbException
 * that names the class and method. Deletion instead uses CreateClient and disconnects in a finally
 * block, and it falls back to a breadth-first walk when a plain directory delete fails.
 */
using FluentFTP;
using FluentFTP.Exceptions;
using Newtonsoft.Json;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using EltaZa.Service;
using EltaZa.Service.Applications;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;


namespace EltaZa.Transfer.FtpTransfer
{
    public class FtpManagerTransfer : FtpSettings,
                                        ICreateDirectoryTransfer,
                                        IDeleteTransfer,
                                        IGetListTransfer,
                                        ISpaceUsedFtpTransfer,
                                        IExistenceTransfer
    {
        /// <summary>
        /// The constructor is private, so instances can only come from the nested Builder, which
        /// may call it.
        /// </summary>
        private FtpManagerTransfer()
        {
        }

        #region Create

        /// <summary>
        /// Returns FluentFTP's CreateDirectory result. The using declaration disposes the client
        /// even when an exception skips the Disconnect call.
        /// </summary>
        public async Task<bool> CreateDirectoryAsync(string directoryPath)
        {
            try
            {
                using var ftpClient = new AsyncFtpClient(Server, Username, Password, Port);
                await ftpClient.AutoConnect();
                var isSuccess = await ftpClient.CreateDirectory(directoryPath);
                await ftpClient.Disconnect();
                return isSuccess;
            }
            catch (FtpException ex)
            {
                // Both catch blocks wrap the error the same way, keeping only its message and
                // adding the class and method name as context.
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        #endregion

        #region Build

        public class Builder
        {
            /// <summary>
            /// One instance is created per Builder, and every setter changes that same object.
            /// Build returns it without copying, so calling a setter after Build changes the
            /// instance already handed out.
            /// </summary>
            private readonly FtpManagerTransfer _ftpManagerTransfer = new FtpManagerTransfer();

            public Builder Server(string server)
            {
                _ftpManagerTransfer.Server = server;
                return this;
            }

            public Builder Username(string username)
            {
                _ftpManagerTransfer.Username = username;
                return this;
            }

            public Builder Password(string password)
            {
                _ftpManagerTransfer.Password = password;
                return this;
            }

            public Builder Port(int port)
            {
                _ftpManagerTransfer.Port = port;
                return this;
            }

            public FtpManagerTransfer Build()
            {
                return _ftpManagerTransfer;
            }
        }

        #endregion

        #region Delete
        /// <summary>
        /// Returns true once the chosen action has finished. A path that does not exist also gives
        /// true, because both helpers skip missing paths. A DeleteAction value other than the two
        /// handled does nothing and still returns true.
        /// </summary>
        public async Task<bool> DeleteFileAndDirectoryAsync(DeleteAction ftpActionDelete, string path, CancellationToken cancellationToken)
        {
            using var client = CreateClient();

            try
            {
                // Connects only if the client is not already connected.
                await ConnectAsync(client, cancellationToken);

                switch (ftpActionDelete)
                {
                    case DeleteAction.DeleteFile:
                        await DeleteFileSafeAsync(client, path, cancellationToken);
                        break;

                    case DeleteAction.DeleteDirectory:
                        await DeleteDirectorySafeAsync(client, path, cancellationToken);
                        break;
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
            finally
            {
                // Disconnects only when a connection is up, so this cleanup runs after both
                // success and failure.
                if (client.IsConnected)
                    await client.Disconnect(cancellationToken);
            }
        }
        /// <summary>
        /// A missing directory is a silent no-op. Any exception from the existence check or the
        /// delete is caught and sends the work to the manual fallback. A cancellation is caught
        /// here too, but the fallback checks the token first and throws again.
        /// </summary>
        private async Task DeleteDirectorySafeAsync(IAsyncFtpClient client, string path, CancellationToken ct)
        {
            try
            {
                if (!await client.DirectoryExists(path, ct))
                    return;
                await client.DeleteDirectory(path, ct);
            }
            catch (Exception)
            {
                await DeleteDirectoryFallbackAsync(client, path, ct);
            }
        }
        /// <summary>
        /// Walks the tree breadth-first with the queue and pushes each visited directory onto the
        /// stack, so popping gives the reverse of discovery order. For root A holding B, which
        /// holds C, the visit order is A, B, C and the removal order is C, B, A. Each directory's
        /// files are deleted while it is visited, so by removal time its children are already gone.
        /// </summary>
        private async Task DeleteDirectoryFallbackAsync(IAsyncFtpClient client, string rootPath, CancellationToken ct)
        {
            var directories = new Stack<string>();
            var queue = new Queue<string>();
            queue.Enqueue(rootPath);

            while (queue.Count > 0)
            {
                ct.ThrowIfCancellationRequested();
                var currentDir = queue.Dequeue();
                directories.Push(currentDir);

                // AllFiles asks the server for hidden entries as well, so files that a plain
                // listing would skip still get deleted.
                var items = await client.GetListing(currentDir, FtpListOption.AllFiles, ct);

                // File deletions within one directory run one at a time, because the control
                // connection carries one command at a time; each directory gets a new semaphore
                // and is finished before the next is listed.
                var semaphore = new SemaphoreSlim(1);

                // Only entries typed as File are deleted here. Entries of other types, such as
                // links, are neither deleted nor queued.
                await Task.WhenAll(items.Where(x => x.Type == FtpObjectType.File).Select(async item =>
                {
                    await semaphore.WaitAsync(ct);
                    try
                    {
                        await client.DeleteFile(item.FullName, ct);
                    }
                    finally
                    {
                        semaphore.Release();
                    }
                }));
                // Subdirectories are queued for listing later, which keeps the walk breadth-first.
                foreach (var dir in items.Where(x => x.Type == FtpObjectType.Directory))
                    queue.Enqueue(dir.FullName);
            }
           
            // Checks for cancellation before each removal, so a cancelled call can leave some
            // directories in place.
            while (directories.Count > 0)
            {
                ct.ThrowIfCancellationRequested();
                var dirPath = directories.Pop();
                await client.DeleteDirectory(dirPath, ct);
            }
        }


        #endregion

        #region GetList

        /// <summary>
        /// Lists a single level, without recursion. Each entry costs two more server calls, one for
        /// size and one for modified time, so N entries take 2N extra round trips. The cast to
        /// ObjectType relies on its numeric values matching FtpObjectType.
        /// </summary>
        public async Task<List<TransferItem>> GetFileAndDirectoryAsync(string path)
        {
            try
            {
                var list = new List<TransferItem>();

                using var ftpClient = new AsyncFtpClient(Server, Username, Password, Port);

                await ftpClient.AutoConnect();

                var ftpItem = await ftpClient.GetListing(path);

                foreach (var itemList in ftpItem)
                {
                    var transfer = new TransferItem()
                    {
                        Name = itemList.Name,
                        FullName = itemList.FullName,
                        ObjectType = (ObjectType)itemList.Type,
                        Size = await ftpClient.GetFileSize(itemList.FullName),
                        ModifiedTime = await ftpClient.GetModifiedTime(itemList.FullName)
                    };

                    list.Add(transfer);
                }

                await ftpClient.Disconnect();

                return list;
            }
            catch (FtpException ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        #endregion

        #region GetAllFile

        /// <summary>
        /// Uses one connection for the whole recursive walk done by GetAllFile.
        /// </summary>
        public async Task<List<TransferItem>> GetAllFilesAsync(string path)
        {
            try
            {
                using var ftpClient = new AsyncFtpClient(Server, Username, Password, Port);

                await ftpClient.AutoConnect();

                var listFtpItem = await GetAllFile(ftpClient, path);

                await ftpClient.Disconnect();

                return listFtpItem;
            }
            catch (FtpException ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        
        /// <summary>
        /// Depth-first recursion on the caller's connected client. It returns a flat list of files
        /// only, because directories add just their contents. For /a holding f1 and b/f2 the result
        /// is f1 then f2, in listing order. Errors are rethrown at each level as a new exception of
        /// the same kind with only the message, and GetAllFilesAsync then wraps them in a
        /// PbException.
        /// </summary>
        private async Task<List<TransferItem>> GetAllFile(IAsyncFtpClient ftp, string directory)
        {
            try
            {
                var list = new List<TransferItem>();
                var ftpItem = await ftp.GetListing(directory);
                foreach (var itemList in ftpItem)
                {
                    switch (itemList.Type)
                    {
                        case FtpObjectType.File:
                            var transferFile = new TransferItem
                            {
                                Name = itemList.Name,
                                FullName = itemList.FullName,
                                ObjectType = (ObjectType)itemList.Type,
                                Size = await ftp.GetFileSize(itemList.FullName)
                            };

                            // Modified time needs its own server call, made after the size
                            // request.
                            var modifiedTime = await ftp.GetModifiedTime(itemList.FullName);

                            transferFile.ModifiedTime = modifiedTime;

                            list.Add(transferFile);
                            break;
                        case FtpObjectType.Directory:
                            var subList = await GetAllFile(ftp, itemList.FullName);
                            list.AddRange(subList);
                            break;
                    }
                }

                return list;
            }
            catch (FtpException ex)
            {
                throw new FtpException(ex.Message);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #region Get SpaceUsed FTP

        /// <summary>
        /// Uses no FTP at all. It calls an HTTP API with a bearer token and returns
        /// DirectorySizeOnDisc. It throws when no data comes back, when the service has expired, or
        /// when the used size is larger than the allowed space.
        /// </summary>
        public async Task<long> GetSpaceUsedOnFtpAsync(string destinationId, string staticToken, string apiBaseUrl)
        {
            try
            {
                // The host part of the stored endpoint is swapped for apiBaseUrl.
                var url = ApiEndPoint.GetFolderSizeOnDisc.Replace(ApiEndPoint.BaseUrl, apiBaseUrl);

                // Each call builds and disposes its own HttpClient, carrying the token only in
                // that client's default headers.
                using var client = new HttpClient();

                client.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", staticToken);

                var apiRepository = new ApiRepository(client);

                // The destination id is added as the last path segment of the request URL.
                var response = await apiRepository.GetAsync<GetFolderSizeOnDiscResponse>(url + "/" + destinationId);


                if (response?.Data == null)
                {
                    throw new PbException("An error occurred while retrieving information.",$"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
                }

                // The expiry date is compared with local time from DateTime.Now.
                if (response.Data.ExpirationDate < DateTime.Now)
                {
                    throw new PbException("Service is expired.", $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
                }

                // MaximumUploadSpace is multiplied by 1,000,000 before the used size is
                // subtracted. For example, 5 gives 5,000,000, and with DirectorySizeOnDisc at
                // 6,000,000 the difference is -1,000,000, so the call throws. At 4,000,000 the
                // check passes and 4,000,000 is returned.
                if (Convert.ToInt64(response.Data.MaximumUploadSpace) * 1000000 - response.Data.DirectorySizeOnDisc < 0)
                {
                    throw new PbException("Free space calculated is negative.", $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
                }

                return response.Data.DirectorySizeOnDisc;
            }
            catch (FtpException ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
            catch (Exception ex)
            {
                // The PbExceptions thrown above are caught here as well, and wrapped again in a
                // new PbException with the same message and context.
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        #endregion

        #endregion

        #region IsFileExist
        /// <summary>
        /// Opens one connection only to ask whether the directory exists, then closes it.
        /// </summary>
        public async Task<bool> IsDirectoryExistsAsync(string directoryPath)
        {
            try
            {
                using var ftpClient = new AsyncFtpClient(Server, Username, Password, Port);
                await ftpClient.AutoConnect();
                bool isDirectoryExists = await ftpClient.DirectoryExists(directoryPath);
                await ftpClient.Disconnect();
                return isDirectoryExists;
            }
            catch (FtpException ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        /// <summary>
        /// Works like IsDirectoryExistsAsync but checks for a file.
        /// </summary>
        public async Task<bool> IsFileExistsAsync(string filePath)
        {
            try
            {
                using var ftpClient = new AsyncFtpClient(Server, Username, Password, Port);
                await ftpClient.AutoConnect();
                bool isFileExists = await ftpClient.FileExists(filePath);
                await ftpClient.Disconnect();
                return isFileExists;
            }
            catch (FtpException ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }
        #endregion

        #region Utils

        /// <summary>
        /// Lets a caller pass a client that may already be connected without a second connection
        /// attempt.
        /// </summary>
        private static async Task ConnectAsync(AsyncFtpClient client, CancellationToken ct)
        {
            if (!client.IsConnected)
                await client.AutoConnect(ct);
        }

        /// <summary>
        /// Only the delete path uses this factory. It sets UTF-8 encoding for path names and
        /// RetryAttempts to 3, while the other methods build clients with default settings.
        /// </summary>
        private AsyncFtpClient CreateClient()
        {
            var client = new AsyncFtpClient(Server, Username, Password, Port);
            client.Encoding = System.Text.Encoding.UTF8;
            client.Config.RetryAttempts = 3;
            return client;
        }

        /// <summary>
        /// A missing file is a no-op. A failure is wrapped with the method name, and
        /// DeleteFileAndDirectoryAsync wraps it again, keeping only the message.
        /// </summary>
        private async Task DeleteFileSafeAsync(IAsyncFtpClient client, string path, CancellationToken ct)
        {
            try
            {
                if (await client.FileExists(path, ct))
                    await client.DeleteFile(path, ct);
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, $"Method:{nameof(DeleteFileSafeAsync)}");
            }
        }

        #endregion
    }
}
