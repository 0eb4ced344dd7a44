/*
 * Builds a folder path in the signed-in user's OneDrive through Microsoft Graph, one segment at a
 * time, always under one fixed top folder at the drive root. The path is split into segments, and
 * each segment is resolved under the item id of the one before it. A null result stops the walk
 * with false. Any exception is rethrown as PbException.
 */
using EltaZa.Transfer.Contracts;
using SelbeRio.Exceptions;
using System.Collections.Concurrent;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Threading.Channels;

namespace EltaZa.Transfer.OneDriveTransfer
{
    public partial class OneDriveManagerTransfer : ICreateDirectoryTransfer, IDeleteTransfer, IGetListTransfer, ISpaceUsedCloudTransfer, IExistenceTransfer
    {
        private Func<Task<string>> _accessTokenProvider;
        private string _currentAccessToken;
        /// <summary>
        /// Top folder under the drive root that every path created here is placed beneath.
        /// </summary>
        private const string DirectoryName = "WeldetorCloud";
        public OneDriveManagerTransfer(Func<Task<string>> accessTokenProvider)
        {
            _accessTokenProvider = accessTokenProvider;
            _currentAccessToken = string.Empty;
        }
        public async Task<bool> CreateDirectoryAsync(string directoryPath)
        {
            try
            {
                // Both slash kinds separate segments, and empty pieces are dropped, so "a//b\c"
                // yields a, b, c.
                string[] folders = directoryPath.Split(['/', '\\'], StringSplitOptions.RemoveEmptyEntries);
                dynamic baseFolder;
                // An empty or separator-only path makes First() throw, which surfaces as
                // PbException rather than false. The comparison is case-sensitive, so
                // "weldetorcloud/a" nests a second top folder.
                if (folders.First() != DirectoryName)
                {
                    baseFolder = await GetOrCreateFolderAsync(DirectoryName, "https://graph.microsoft.com/v1.0/me/drive/root/children");
                }
                else
                {
                    baseFolder = await GetOrCreateFolderAsync(folders.First(), "https://graph.microsoft.com/v1.0/me/drive/root/children");
                    // Dropping the leading segment means "WeldetorCloud/a/b" and "a/b" resolve to
                    // the same folder instead of nesting the top folder twice.
                    folders = folders.Skip(1).ToArray();
                }

                if (baseFolder == null) return false;
                // This id is carried through the loop so that each segment is looked up as a child
                // of the folder just resolved.
                string currentFolderId = baseFolder.id;

                foreach (var folderName in folders)
                {
                    var url = $"https://graph.microsoft.com/v1.0/me/drive/items/{currentFolderId}/children";
                    var result = await GetOrCreateFolderAsync(folderName, url);
                    // The method stops here, and folders already resolved for earlier segments are
                    // not removed.
                    if (result == null) return false;
                    currentFolderId = result.id;
                }

                return true;

            }
            catch (Exception e)
            {
                // Only the message of the caught exception is passed on, along with the class name
                // and the name of the calling method.
                throw new PbException(e.Message, $"Class:{GetType().Name}\nMethod: {SelbeRio.Common.Utils.GetActualAsyncMethodName()}");
            }
        }
    }
}
