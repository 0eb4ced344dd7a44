using Google;
using Google.Apis.Drive.v3;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using DriveFile = Google.Apis.Drive.v3.Data.File;

namespace EltaZa.Transfer.GoogleDriveTransfer
{
    /// <summary>
    /// Folder side of Google Drive. Paths are resolved below the top folder "WeldetorCloud"; a path
    /// that already starts with it has that segment consumed once, as in GoogleDriveFileTransfer.
    /// </summary>
    public class GoogleDriveManagerTransfer : ICreateDirectoryTransfer, IDeleteTransfer, IExistenceTransfer,
        IGetListTransfer, ISpaceUsedCloudTransfer, IAvailableSpaceTransfer
    {
        private const string DirectoryName = "WeldetorCloud";
        private const string FolderMimeType = "application/vnd.google-apps.folder";
        private readonly Func<Task<DriveService?>> _driveProvider;

        public GoogleDriveManagerTransfer(Func<Task<DriveService?>> driveServiceProvider)
        {
            _driveProvider = driveServiceProvider;
        }

        #region Lookup

        /// <summary>
        /// Id of the first folder with that name, under parentId when given and anywhere otherwise;
        /// null when there is none.
        /// </summary>
        public async Task<string?> GetFolderIdByNameAsync(string folderName, DriveService driveService, string? parentId = null)
        {
            var request = driveService.Files.List();
            request.Q = $"mimeType='{FolderMimeType}' and name='{Escape(folderName)}' and trashed=false"
                        + (parentId == null ? string.Empty : $" and '{parentId}' in parents");
            request.Fields = "files(id, name)";
            var result = await request.ExecuteAsync();
            return result.Files.FirstOrDefault()?.Id;
        }

        public async Task<string> GetFileIdByNameInFolderAsync(string fileName, string folderId, DriveService driveService)
        {
            var request = driveService.Files.List();
            request.Q = $"'{folderId}' in parents and name='{Escape(fileName)}' and mimeType!='{FolderMimeType}' and trashed=false";
            request.Fields = "files(id, name)";
            var result = await request.ExecuteAsync();
            return result.Files.FirstOrDefault()?.Id
                   ?? throw new FileNotFoundException($"File '{fileName}' not found.");
        }

        /// <summary>
        /// The item at path, or null when a segment is missing.
        /// </summary>
        private async Task<DriveFile?> FindAsync(string path, DriveService driveService)
        {
            var parts = Segments(path);
            var parentId = await GetFolderIdByNameAsync(DirectoryName, driveService, "root");
            if (parentId == null)
                return null;
            if (parts.Length == 0)
                return new DriveFile { Id = parentId, Name = DirectoryName, MimeType = FolderMimeType };

            DriveFile? item = null;
            foreach (var part in parts)
            {
                if (item != null && item.MimeType != FolderMimeType)
                    return null;
                var request = driveService.Files.List();
                request.Q = $"'{item?.Id ?? parentId}' in parents and name='{Escape(part)}' and trashed=false";
                request.Fields = "files(id, name, mimeType, size, modifiedTime)";
                item = (await request.ExecuteAsync()).Files.FirstOrDefault();
                if (item == null)
                    return null;
            }

            return item;
        }

        private async Task<List<DriveFile>> ListChildrenAsync(string folderId, DriveService driveService)
        {
            var request = driveService.Files.List();
            request.Q = $"'{folderId}' in parents and trashed=false";
            request.Fields = "files(id, name, mimeType, size, modifiedTime)";
            return (await request.ExecuteAsync()).Files.ToList();
        }

        #endregion

        #region Create Directory

        public async Task<bool> CreateDirectoryAsync(string directoryPath)
        {
            try
            {
                var driveService = await GetDriveServiceAsync();
                var parentId = await GetOrCreateFolderAsync(DirectoryName, "root", driveService);
                foreach (var part in Segments(directoryPath))
                {
                    parentId = await GetOrCreateFolderAsync(part, parentId, driveService);
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        private async Task<string> GetOrCreateFolderAsync(string folderName, string parentId, DriveService driveService)
        {
            var folderId = await GetFolderIdByNameAsync(folderName, driveService, parentId);
            if (folderId != null)
                return folderId;

            var request = driveService.Files.Create(new DriveFile
            {
                Name = folderName,
                MimeType = FolderMimeType,
                Parents = new List<string> { parentId }
            });
            request.Fields = "id";
            return (await request.ExecuteAsync()).Id;
        }

        #endregion

        #region Delete

        public async Task<bool> DeleteFileAndDirectoryAsync(DeleteAction actionDelete, string path, CancellationToken cancellationToken)
        {
            try
            {
                var driveService = await GetDriveServiceAsync();
                var item = await FindAsync(path, driveService);
                if (item == null)
                    return false;

                var isFolder = item.MimeType == FolderMimeType;
                if (actionDelete == DeleteAction.DeleteFile && isFolder || actionDelete == DeleteAction.DeleteDirectory && !isFolder)
                    return false;

                await driveService.Files.Delete(item.Id).ExecuteAsync(cancellationToken);
                return true;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        #endregion

        #region Existence

        public async Task<bool> IsDirectoryExistsAsync(string usernameForCheck)
        {
            try
            {
                var item = await FindAsync(usernameForCheck, await GetDriveServiceAsync());
                return item?.MimeType == FolderMimeType;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        public async Task<bool> IsFileExistsAsync(string filePath)
        {
            try
            {
                var item = await FindAsync(filePath, await GetDriveServiceAsync());
                return item != null && item.MimeType != FolderMimeType;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        #endregion

        #region Get List

        public async Task<List<TransferItem>> GetFileAndDirectoryAsync(string path)
        {
            try
            {
                var driveService = await GetDriveServiceAsync();
                var folder = await FindAsync(path, driveService);
                if (folder == null || folder.MimeType != FolderMimeType)
                    throw new PbException("There is no such folder : '" + path + "'");

                return (await ListChildrenAsync(folder.Id, driveService))
                    .Select(item => ToTransferItem(item, path.TrimEnd('/') + "/" + item.Name))
                    .ToList();
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        /// <summary>
        /// Walks the whole tree below path and returns files only.
        /// </summary>
        public async Task<List<TransferItem>> GetAllFilesAsync(string path)
        {
            try
            {
                var list = new List<TransferItem>();
                foreach (var item in await GetFileAndDirectoryAsync(path))
                {
                    if (item.ObjectType == ObjectType.Directory)
                        list.AddRange(await GetAllFilesAsync(item.FullName));
                    else
                        list.Add(item);
                }

                return list;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        private static TransferItem ToTransferItem(DriveFile item, string fullName)
        {
            var isFolder = item.MimeType == FolderMimeType;
            return new TransferItem
            {
                Name = item.Name,
                FullName = fullName,
                ObjectType = isFolder ? ObjectType.Directory : ObjectType.File,
                Size = isFolder ? 0 : item.Size ?? 0,
                ModifiedTime = item.ModifiedTime ?? DateTime.MinValue
            };
        }

        #endregion

        #region Space

        public async Task<long> GetSpaceUsedOnCloudAsync()
        {
            try
            {
                var request = (await GetDriveServiceAsync()).About.Get();
                request.Fields = "storageQuota";
                return (await request.ExecuteAsync()).StorageQuota.Usage ?? 0;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        public async Task<long> GetAvailableSpaceOnServerAsync()
        {
            try
            {
                var request = (await GetDriveServiceAsync()).About.Get();
                request.Fields = "storageQuota";
                var quota = (await request.ExecuteAsync()).StorageQuota;
                return (quota.Limit ?? 0) - (quota.Usage ?? 0);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        #endregion

        #region Utils

        private async Task<DriveService> GetDriveServiceAsync()
        {
            return await _driveProvider() ?? throw new GoogleApiException("drive", "Google Drive service is not available.");
        }

        private static string[] Segments(string path)
        {
            var parts = path.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            return parts.Length > 0 && parts[0] == DirectoryName ? parts.Skip(1).ToArray() : parts;
        }

        private static string Escape(string name) => name.Replace("\\", "\\\\").Replace("'", "\\'");

        #endregion
    }
}
