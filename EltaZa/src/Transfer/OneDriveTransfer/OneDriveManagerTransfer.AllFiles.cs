/*
 * Lists every item under a OneDrive folder through the Microsoft Graph children endpoint,
 * descending into subfolders. The path is first forced under DirectoryName, then each result page
 * is mapped to TransferItem entries. Folders trigger a recursive call, so a subfolder's contents
 * are appended before the folder entry itself. Each call, recursive ones included, fetches a fresh
 * token into the shared _currentAccessToken field, and failures are rethrown as PbException naming
 * the class and method.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using Newtonsoft.Json;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System.Net.Http;


namespace EltaZa.Transfer.OneDriveTransfer;

public partial class OneDriveManagerTransfer : ICreateDirectoryTransfer, IDeleteTransfer, IGetListTransfer, ISpaceUsedCloudTransfer, IExistenceTransfer
{
    public async Task<List<TransferItem>> GetAllFilesAsync(string path)
    {
        try
        {
            //returned result when can select access token
            _currentAccessToken = await _accessTokenProvider();
            var transferItems = new List<TransferItem>();
            List<string> items = new List<string>();
            string[] parts = path.Split(new char[] {'/', '\\'}, StringSplitOptions.RemoveEmptyEntries);
            // Splitting on both slash kinds drops empty segments, so "/a\b/" becomes ["a","b"],
            // and DirectoryName is prepended to give "DirectoryName/a/b"; a path already starting
            // with DirectoryName is left as is.
            if (parts.FirstOrDefault() != DirectoryName)
            {
                items.Add(DirectoryName);
            }
            items.AddRange(parts);
            path = string.Join("/", items);

            string url;

            if (string.IsNullOrWhiteSpace(path) || path == "/")
            {
                // Root folder
                url = "https://graph.microsoft.com/v1.0/me/drive/root/children";
            }
            else
            {
                // Trim leading and trailing slashes
                string normalizedPath = string.Join("/", path.Trim('/').Split('/').Select(Uri.EscapeDataString));
                // Segments were escaped one by one so the slashes stay literal separators in the
                // root:/…:/children path form.
                url = "https://graph.microsoft.com/v1.0/me/drive/root:/" + normalizedPath + ":/children";
            }

            using (var httpClient = new HttpClient())
            {
                httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _currentAccessToken);

                // Results come in pages; the loop ends when a page has no @odata.nextLink.
                while (url != null)
                {
                var response = await httpClient.GetAsync(url);
                response.EnsureSuccessStatusCode();

                var jsonString = await response.Content.ReadAsStringAsync();
                dynamic fileList = JsonConvert.DeserializeObject(jsonString);

                // A body without a value array stops paging and returns what earlier pages
                // collected.
                if (fileList?.value == null)
                {
                    return transferItems;
                }

                foreach (var item in fileList.value)
                {
                    var transferItem = new TransferItem();
                    transferItem.Name = item.name;
                    // FullName starts with a slash and already holds DirectoryName as its first
                    // segment, so the recursive call does not prepend it again.
                    transferItem.FullName = !string.IsNullOrWhiteSpace(path)
                        ? string.Format("/{0}/{1}", path.TrimEnd('/'), (object)item.name)
                        : string.Format("/{0}", (object)item.name);

                    if (item.folder != null)
                    {
                        transferItem.ObjectType = ObjectType.Directory;
                        transferItem.Size = 0;
                        transferItem.ModifiedTime = DateTime.MinValue;
                        var subItems = await GetAllFilesAsync(transferItem.FullName);
                        transferItems.AddRange(subItems);
                    }
                    else if (item.file != null)
                    {
                        transferItem.ObjectType = ObjectType.File;
                        transferItem.Size = item.size != null ? (long)item.size : 0L;
                        // A missing or unparsable timestamp falls back to DateTime.MinValue.
                        transferItem.ModifiedTime = DateTime.TryParse((string)item.lastModifiedDateTime, out DateTime dt) ? dt : DateTime.MinValue;
                    }

                    // Items that are neither folder nor file are still added, with their type,
                    // size and time left at defaults.
                    transferItems.Add(transferItem);
                }

                url = (string)fileList["@odata.nextLink"];
                }

                return transferItems;
            }
        }
        catch (Exception ex)
         {
             throw new PbException(ex.Message, "Class:" +this.GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
         }
      }
}
