/*
 * Deletes one file or folder from a OneDrive drive through Microsoft Graph by resolving a
 * slash-separated path one level at a time. The path is anchored at the folder named DirectoryName
 * in the drive root. If the first segment is not that name, the whole path is read as relative to
 * it. Every segment but the last is resolved with GetFolderAsync under the current parent id, the
 * last with GetFileAsync or GetFolderAsync depending on the action, and the found item's id is
 * sent in a DELETE request.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;

namespace EltaZa.Transfer.OneDriveTransfer
{
    public partial class OneDriveManagerTransfer : ICreateDirectoryTransfer,
        IDeleteTransfer,
        IGetListTransfer,
        ISpaceUsedCloudTransfer, IExistenceTransfer
    {
        /// <summary>
        /// Returns false for a blank or separator-only path, a missing anchor folder or a missing
        /// target; otherwise returns whether the DELETE succeeded. A missing intermediate folder
        /// throws instead. Example: "a/b/c.txt", where "a" differs from DirectoryName, resolves a,
        /// then b under the anchor folder, then c.txt inside b.
        /// </summary>
        public async Task<bool> DeleteFileAndDirectoryAsync(DeleteAction ftpActionDelete, string path,
            CancellationToken cancellationToken)
        {
            try
            {
                // The token is fetched before any early return, so even a rejected path triggers
                // the call to _accessTokenProvider().
                _currentAccessToken = await _accessTokenProvider();
                if (string.IsNullOrWhiteSpace(path))
                    return false;

                // Both separators are accepted and empty entries are dropped, so "//x/" yields the
                // single segment "x".
                var folders = path.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);

                if (folders.Length == 0)
                    return false;

                dynamic weldetorCloudFolder;
                // String inequality here is ordinal and case-sensitive, so a first segment
                // differing from DirectoryName only in case is kept as an ordinary subfolder.
                if (folders.First() != DirectoryName)
                {
                    weldetorCloudFolder = await GetFolderAsync(DirectoryName, "https://graph.microsoft.com/v1.0/me/drive/root/children");
                }
                else
                {
                    weldetorCloudFolder = await GetFolderAsync(folders.First(), "https://graph.microsoft.com/v1.0/me/drive/root/children");
                    // The anchor segment is removed so the remaining segments are relative to the
                    // anchor folder.
                    folders = folders.Skip(1).ToArray();
                }

                if (weldetorCloudFolder == null)
                    return false;

                var parentFolderId = (string)weldetorCloudFolder.id;

                dynamic fileOrFolderToDelete = null;

                // An action value matching neither case leaves fileOrFolderToDelete null, which
                // yields false below.
                switch (ftpActionDelete)
                {
                    case DeleteAction.DeleteFile:
                    {
                        // Traverse folders to find the parent folder
                        if (folders.Length > 1)
                        {
                            // Each step replaces parentFolderId with the child's id, so the next
                            // lookup lists that child's children.
                            foreach (var folder in folders.Take(folders.Length - 1))
                            {
                                var folderById = $"https://graph.microsoft.com/v1.0/me/drive/items/{parentFolderId}/children";
                                var currentFolder = await GetFolderAsync(folder, folderById);
                                if (currentFolder == null)
                                    throw new Exception($"Folder '{folder}' not found.");

                                parentFolderId = (string)currentFolder.id;
                            }
                        }

                        var name = folders.Last();
                        var folderById1 = $"https://graph.microsoft.com/v1.0/me/drive/items/{parentFolderId}/children";
                        // The final segment is looked up as a file under the resolved parent.
                        fileOrFolderToDelete = await GetFileAsync(name, folderById1);
                        break;
                    }

                    case DeleteAction.DeleteDirectory:
                    {
                        if (folders.Length > 1)
                        {
                            foreach (var folder in folders.Take(folders.Length - 1))
                            {
                                var folderById = $"https://graph.microsoft.com/v1.0/me/drive/items/{parentFolderId}/children";
                                var currentFolder = await GetFolderAsync(folder, folderById);
                                if (currentFolder == null)
                                    throw new Exception($"Folder '{folder}' not found.");

                                parentFolderId = (string)currentFolder.id;
                            }
                        }

                        var folderName = folders.Last();
                        var folderById1 = $"https://graph.microsoft.com/v1.0/me/drive/items/{parentFolderId}/children";
                        // Same walk as the file case, but the final segment is looked up as a
                        // folder.
                        fileOrFolderToDelete = await GetFolderAsync(folderName, folderById1);
                        break;
                    }
                }

                if (fileOrFolderToDelete == null)
                    return false;

                var deleteFoldeId = (string)fileOrFolderToDelete.id;
                using (var httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Authorization =
                        new AuthenticationHeaderValue("Bearer", _currentAccessToken);
                    var request = $"https://graph.microsoft.com/v1.0/me/drive/items/{deleteFoldeId}";
                    // The cancellation token reaches only this request, not the earlier lookups.
                    var response = await httpClient.DeleteAsync(request, cancellationToken);
                    return response.IsSuccessStatusCode;
                }
            }
            catch (Exception e)
            {
                // Every failure, including token retrieval and the "not found" throws above, ends
                // here; only the message is kept, since the original exception object is not
                // passed on.
                throw new PbException(e.Message,
                    "Class:" + GetType().Name + "\nMethod: " +
                    Utils.GetActualAsyncMethodName("DeleteFileAndDirectoryAsync"));
            }
        }
    }
}
