/*
 * Checks whether a slash-separated folder path exists on the signed-in user's OneDrive, and finds
 * that folder's item id, by walking the Microsoft Graph drive tree one level at a time. Both
 * methods start at the folder named by DirectoryName under the drive root. The next children
 * lookup uses the id of the previous match, via GetFolderAsync.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EltaZa.Transfer.Contracts;
using SelbeRio.Exceptions;
using SelbeRio.Common;

namespace EltaZa.Transfer.OneDriveTransfer;

public partial class OneDriveManagerTransfer : ICreateDirectoryTransfer, IDeleteTransfer, IGetListTransfer,
    ISpaceUsedCloudTransfer, IExistenceTransfer
{

    public async Task<bool> IsDirectoryExistsAsync(string usernameForCheck)
    {
        try
        {
        
            // Both separators count, and empty entries are dropped, so "a//b\c/" gives a, b, c; an
            // empty path leaves no segments and First() throws.
            var folders = usernameForCheck.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            dynamic folderAccount;

            // If DirectoryName is "Root", both "Root/x/y" and "x/y" look up Root and then x and y,
            // because a leading Root segment is consumed.
            if (folders.First() != DirectoryName)
                folderAccount = await GetFolderAsync(DirectoryName, "https://graph.microsoft.com/v1.0/me/drive/root/children");
            else
            {
                folderAccount = await GetFolderAsync(folders.First(), "https://graph.microsoft.com/v1.0/me/drive/root/children");
                folders = folders.Skip(1).ToArray();
            }

            if (folderAccount == null) return false;

            var folderId = (string)folderAccount.id;

            foreach (var folderName in folders)
            {
                // Each segment is searched only among the children of the folder matched just
                // before it.
                var url = $"https://graph.microsoft.com/v1.0/me/drive/items/{folderId}/children";
                var folder = await GetFolderAsync(folderName, url);
                if (folder == null) return false;

                folderId = (string)folder.id;;
            }

            return true;
        }
        catch (Exception e)
        {
            // Any failure, whether from the lookup or from splitting, surfaces as a PbException
            // tagged with class and method.
            throw new PbException(e.Message,
                $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
        }
    }
    
    /// <summary>
    /// Resolves the same way, but yields the last folder's id or null when a level is missing, and
    /// lets exceptions propagate unwrapped.
    /// </summary>
    internal async Task<string?> GetDirectoryIdAsync(string directoryPath)
    {
       
            var folders = directoryPath.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            dynamic folderAccount;

            if (folders.First() != DirectoryName)
                folderAccount = await GetFolderAsync(DirectoryName, "https://graph.microsoft.com/v1.0/me/drive/root/children");
            else
            {
                folderAccount = await GetFolderAsync(folders.First(), "https://graph.microsoft.com/v1.0/me/drive/root/children");
                folders = folders.Skip(1).ToArray();
            }

            if (folderAccount == null) return null;

            var folderId =(string?) folderAccount.id;

            foreach (var folderName in folders)
            {
                var url = $"https://graph.microsoft.com/v1.0/me/drive/items/{folderId}/children";
                var folder = await GetFolderAsync(folderName, url);
                if (folder==null) return null;

                folderId = (string?)folder.id; ;
            }

            // For a path that is just DirectoryName, the loop is skipped and its own id is
            // returned.
            return folderId;
      
    }
    
}
