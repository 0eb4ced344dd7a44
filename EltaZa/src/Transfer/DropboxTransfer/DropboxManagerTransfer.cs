/*
 * Handles directory creation, deletion, space queries, listing and existence checks on a Dropbox
 * account. Each public method first awaits the injected provider for a client, stores it in a
 * shared field, and then calls the Dropbox files or users API. Most methods give a path a leading
 * slash if it lacks one. Listing follows cursor paging and converts entries to TransferItem values
 * through one helper, and the recursive listing reuses the single-folder listing. Most failures
 * are rethrown as PbException carrying the message and a class and method location, while
 * not-found and conflict errors are turned into results.
 */
using Dropbox.Api;
using Dropbox.Api.Files;
using Dropbox.Api.Users;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace EltaZa.Transfer.DropboxTransfer;

public class DropboxManagerTransfer : ICreateDirectoryTransfer, IDeleteTransfer, IAvailableSpaceTransfer,
    ISpaceUsedCloudTransfer, IGetListTransfer, IExistenceTransfer
{
    /// <summary>
    /// Called at the start of every public method, so each operation uses whatever client the
    /// provider returns at that moment.
    /// </summary>
    private readonly Func<Task<DropboxClient>> _dropboxClientProvider;
    /// <summary>
    /// Overwritten by every call, so concurrent calls on one instance share and replace this field.
    /// </summary>
    private DropboxClient? _client;

    public DropboxManagerTransfer(Func<Task<DropboxClient>> dropboxClientProvider)
    {
        _dropboxClientProvider = dropboxClientProvider;
    }

    #region Create Directory

    /// <summary>
    /// Creates each level of the path in turn. For example, "a/b/c/" is trimmed and split into a, b
    /// and c, and the method then creates "/a", "/a/b" and "/a/b/c".
    /// </summary>
    public async Task<bool> CreateDirectoryAsync(string directoryPath)
    {
        try
        {
            _client = await _dropboxClientProvider();
            var folders = directoryPath.TrimEnd('/').Split('/', StringSplitOptions.RemoveEmptyEntries);
            var currentPath = string.Empty;
            foreach (var folder in folders)
            {
                currentPath = currentPath + "/" + folder;
                try
                {
                    var createResult = await _client.Files.CreateFolderV2Async(new CreateFolderArg(currentPath));
                    if (createResult == null)
                    {
                        return false;
                    }
                }
                catch (ApiException<CreateFolderError> ex)
                {
                    // A path conflict means the folder already exists, so the loop moves on to the
                    // next level. Any other create error stops the loop and returns false, and
                    // folders made earlier in the loop are left in place.
                    if (ex.ErrorResponse.IsPath && ex.ErrorResponse.AsPath.Value.IsConflict)
                    {
                        continue;
                    }
                    
                    return false;
                }
            }

            return true;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    #endregion

    #region DeleteFileAndDirectory

    /// <summary>
    /// Reads the path's metadata first so the requested action can be checked against the item's
    /// type. A missing path makes GetMetadataAsync throw, which surfaces as PbException.
    /// </summary>
    public async Task<bool> DeleteFileAndDirectoryAsync(DeleteAction ftpActionDelete, string path,
        CancellationToken cancellationToken)
    {
        try
        {
            _client = await _dropboxClientProvider();
            if (!path.StartsWith("/"))
            {
                path = "/" + path;
            }

            var metadata = await _client.Files.GetMetadataAsync(path);
            // Only DeleteFile and DeleteDirectory are checked. Any other action value skips the
            // check and deletes the item whatever its type.
            switch (ftpActionDelete)
            {
                case DeleteAction.DeleteFile:
                    if (!metadata.IsFile)
                    {
                        return false;
                    }

                    break;
                case DeleteAction.DeleteDirectory:
                    if (!metadata.IsFolder)
                    {
                        return false;
                    }

                    break;
            }

            var deleteResult = await _client.Files.DeleteV2Async(new DeleteArg(path));

            // Returns true only when the delete result carries metadata for the removed item.
            return deleteResult is { Metadata: not null };
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    #endregion

    #region Get Property

    /// <summary>
    /// Free space is the allocated total minus the used amount, with both unsigned values cast to
    /// long. For example, allocated 2,000 and used 500 give 1,500. An allocation that is neither
    /// individual nor team throws, and the catch then wraps that exception.
    /// </summary>
    public async Task<long> GetAvailableSpaceOnServerAsync()
    {
        try
        {
            _client = await _dropboxClientProvider();
            var spaceUsage = await _client.Users.GetSpaceUsageAsync();

            return spaceUsage.Allocation switch
            {
                SpaceAllocation.Individual individual => (long)individual.Value.Allocated - (long)spaceUsage.Used,
                SpaceAllocation.Team team => (long)team.Value.Allocated - (long)spaceUsage.Used,
                _ => throw new Exception("Unknown space allocation type.")
            };
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    public async Task<long> GetSpaceUsedOnCloudAsync()
    {
        try
        {
            _client = await _dropboxClientProvider();
            var spaceUsage = await _client.Users.GetSpaceUsageAsync();
            return (long)spaceUsage.Used;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    #endregion

    #region GetFilesAndFolders

    /// <summary>
    /// Lists the given folder, then for each directory found at that level appends that directory's
    /// direct children right after it. Directories found inside those children are added but not
    /// opened, so the listing goes only one level deeper than the top.
    /// </summary>
    public async Task<List<TransferItem>> GetAllFilesAsync(string path)
    {
        try
        {
            var allItems = new List<TransferItem>();

            if (!path.StartsWith('/'))
            {
                path = "/" + path;
            }

            var items = await GetFileAndDirectoryAsync(path);

            foreach (var itemInfo in items)
            {
                allItems.Add(itemInfo);
                if (itemInfo.ObjectType == ObjectType.Directory && itemInfo.FullName != null)
                {
                    var subItems = await GetFileAndDirectoryAsync(itemInfo.FullName);
                    allItems.AddRange(subItems);
                }
            }

            return allItems;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Dropbox returns a folder's contents in pages. While HasMore is set, the cursor from the last
    /// page fetches the next one, and every page is appended to the same list.
    /// </summary>
    public async Task<List<TransferItem>> GetFileAndDirectoryAsync(string path)
    {
        var transferItems = new List<TransferItem>();
        try
        {
            _client = await _dropboxClientProvider();
            if (!path.StartsWith('/'))
            {
                path = "/" + path;
            }

            var listFolderResult = await _client.Files.ListFolderAsync(path);
            ProcessEntries(listFolderResult.Entries, transferItems);

            while (listFolderResult.HasMore)
            {
                listFolderResult = await _client.Files.ListFolderContinueAsync(listFolderResult.Cursor);
                ProcessEntries(listFolderResult.Entries, transferItems);
            }
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }

        return transferItems;
    }

    /// <summary>
    /// Entries marked deleted are skipped. Folders get size 0 and DateTime.MinValue, and files take
    /// their size and client-side modified time. Any other entry kind is recorded as a link with
    /// size and time left at their defaults.
    /// </summary>
    private void ProcessEntries(IEnumerable<Metadata> entries, List<TransferItem> transferItems)
    {
        foreach (var entry in entries)
        {
            if (!entry.IsDeleted)
            {
                var item = new TransferItem()
                {
                    Name = entry.Name,
                    FullName = entry.PathDisplay
                };
                if (entry.IsFolder)
                {
                    item.ObjectType = ObjectType.Directory;
                    item.Size = 0;
                    item.ModifiedTime = DateTime.MinValue;
                }
                else if (entry.IsFile)
                {
                    var file = entry.AsFile;
                    item.ObjectType = ObjectType.File;
                    item.Size = (long)file.Size;
                    item.ModifiedTime = file.ClientModified;
                }
                else
                {
                    item.ObjectType = ObjectType.Link;
                }

                transferItems.Add(item);
            }
        }
    }

    #endregion

    /// <summary>
    /// Returns true only when the path exists and is a folder, so an existing file gives false.
    /// </summary>
    public async Task<bool> IsDirectoryExistsAsync(string usernameForCheck)
    {
        try
        {
            _client = await _dropboxClientProvider();
            if (!usernameForCheck.StartsWith("/"))
            {
                usernameForCheck = "/" + usernameForCheck;
            }

            var result = await _client.Files.GetMetadataAsync(usernameForCheck);
            return result.IsFolder;
        }
        catch (ApiException<GetMetadataError> ex)
        {
            // Only a path not-found error becomes false. Other metadata errors are rethrown
            // unchanged, and the general catch below does not wrap them, because a throw inside
            // one catch clause is not caught by a sibling catch.
            if (ex.ErrorResponse.IsPath && ex.ErrorResponse.AsPath.Value.IsNotFound)
            {
                return false;
            }

            throw;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Unlike the other methods, the path is passed as given, without a leading slash being added.
    /// It returns true only for a file, while a missing path gives false and other metadata errors
    /// propagate unwrapped.
    /// </summary>
    public async Task<bool> IsFileExistsAsync(string filePath)
    {
        try
        {
            _client = await _dropboxClientProvider();
            var result = await _client.Files.GetMetadataAsync(filePath);
            return result.IsFile;
        }
        catch (ApiException<GetMetadataError> ex)
        {
            if (ex.ErrorResponse.IsPath && ex.ErrorResponse.AsPath.Value.IsNotFound)
            {
                return false;
            }

            throw;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }
}
