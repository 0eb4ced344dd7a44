/*
 * Lists a OneDrive folder's children, reports the drive's used quota and checks whether a file
 * exists, all by calling Microsoft Graph over HTTP. Each public method first gets a fresh bearer
 * token from _accessTokenProvider and stores it in _currentAccessToken before making any request.
 * The path-based methods split paths on either slash and anchor them under DirectoryName when they
 * don't already start with it. The listing follows Graph's paging links until none remains, while
 * the existence check walks folder ids one level at a time through GetFolderAsync and
 * GetFileAsync.
 */
using System.IO;
using System.Runtime.Versioning;
using System.Text.Json;
using Newtonsoft.Json;
using NLog;
using SelbeRio;
using SelbeRio.Common;
using SelbeRio.Exceptions;

using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;

namespace EltaZa.Transfer.OneDriveTransfer;

public partial class OneDriveManagerTransfer : ICreateDirectoryTransfer, IDeleteTransfer,
    IGetListTransfer, ISpaceUsedCloudTransfer, IExistenceTransfer
{
    public async Task<List<TransferItem>> GetFileAndDirectoryAsync(string path)
    {
        // 25 is only a starting capacity; the list grows as pages arrive.
        var fileNames = new List<TransferItem>(25);

        try
        {
            _currentAccessToken = await _accessTokenProvider.Invoke();

            // Both separators count and empty segments are dropped, so "/a//b\c" yields a, b, c.
            var folders = path.Split(['/', '\\'], StringSplitOptions.RemoveEmptyEntries);
            // Building the URL for the Microsoft Graph API

            string normalizedPath;
            // Prefixes DirectoryName only when it is missing, so with DirectoryName D both "x/y"
            // and "D/x/y" normalize to "D/x/y".
            if (folders.FirstOrDefault() == DirectoryName)
            {
                normalizedPath = string.Join("/", folders);
            }
            else
            {
                normalizedPath = string.Join("/", new[] { DirectoryName }.Concat(folders));
            }


            string url;
            if (string.IsNullOrWhiteSpace(normalizedPath) || normalizedPath == "/")
            {
                url = "https://graph.microsoft.com/v1.0/me/drive/root/children?$select=name,size,lastModifiedDateTime,folder,file";
            }
            else
            {
                // Each segment is escaped on its own, so the joining slashes stay separators while
                // spaces or '#' in names are percent-encoded; $select limits the response to the
                // fields read below.
                url = "https://graph.microsoft.com/v1.0/me/drive/root:/" + string.Join("/", normalizedPath.Trim('/').Split('/').Select(Uri.EscapeDataString)) + ":/children?$select=name,size,lastModifiedDateTime,folder,file";
            }

            // The gzip header goes on the shared client, so it also applies to every later request
            // made through HttpClient.
            // The check keeps repeated calls from adding a second gzip entry to the shared
            // Accept-Encoding header.
            if (!HttpClient.DefaultRequestHeaders.AcceptEncoding.Any(e => e.Value.Equals("gzip")))
            {
                HttpClient.DefaultRequestHeaders.AcceptEncoding.Add(
                    new System.Net.Http.Headers.StringWithQualityHeaderValue("gzip"));
            }

            // Graph returns children in pages; the loop ends once a page carries no NextLink.
            while (!string.IsNullOrEmpty(url))
            {

                using var request = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Get, url);
                request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", _currentAccessToken);
                // ResponseHeadersRead lets the body be streamed straight into the deserializer
                // instead of being buffered first.
                using var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead)
                    .ConfigureAwait(false);
                // A non-success status throws here and is rewrapped by the catch below.
                response.EnsureSuccessStatusCode();
                var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);

                // Case-insensitive matching lets Graph's camelCase JSON names bind to the model's
                // properties.
                var apiResponse = await System.Text.Json.JsonSerializer.DeserializeAsync<OneDriveApiResponse>(
                    stream, new JsonSerializerOptions
                    {
                        PropertyNameCaseInsensitive = true
                    });

                if (apiResponse?.Value != null)
                {
                    foreach (var item in apiResponse.Value)
                    {
                        string itemName = item.Name;
                        // FullName is built from normalizedPath, so it carries the DirectoryName
                        // prefix even if the caller left it out: "x" with child "f" gives
                        // "/D/x/f".
                        string itemFullPath = string.IsNullOrEmpty(normalizedPath) || normalizedPath == "/"
                            ? "/" + itemName
                            : "/" + normalizedPath.TrimEnd('/') + "/" + itemName;

                        // The folder facet is checked before the file facet, a missing size
                        // becomes 0 and a missing timestamp becomes DateTime.MinValue.
                        fileNames.Add(new TransferItem
                        {
                            Name = itemName,
                            FullName = itemFullPath,
                            ObjectType = item.Folder != null ? ObjectType.Directory :
                                item.File != null ? ObjectType.File : ObjectType.Unknown,
                            Size = item.Size ?? 0,
                            ModifiedTime = item.LastModifiedDateTime ?? DateTime.MinValue,
                        });
                    }
                }

                url = apiResponse?.NextLink;
            }
            
        }
        catch (Exception e)
        {
            // Every failure surfaces as PbException with the message plus a class and method
            // location string.
            throw new PbException(e.Message, "Class:" + GetType().Name + "\n" +
                                                                  $"Method: {Utils.GetActualAsyncMethodName()}");
        }

        return fileNames;
    }


    /// <summary>
    /// Reads the used-bytes figure from the drive's quota.
    /// </summary>
    public async Task<long> GetSpaceUsedOnCloudAsync()
    {
        try
        {
            _currentAccessToken = await _accessTokenProvider.Invoke();
            // Creating an HTTP client instance to make the request
            using var httpClient = new HttpClient();
            // Uses its own HttpClient rather than the shared one, so the gzip header added in the
            // listing does not apply here.
            httpClient.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", _currentAccessToken);

            var response = await httpClient.GetAsync("https://graph.microsoft.com/v1.0/me/drive");

            response.EnsureSuccessStatusCode();
            string responseContent = await response.Content.ReadAsStringAsync();
            // Parsed dynamically with Newtonsoft; quota.used is resolved at run time and converted
            // to long on return.
            dynamic driveInfo = JsonConvert.DeserializeObject(responseContent);
            return driveInfo?.quota.used;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\n" +
                                            $"Method: {Utils.GetActualAsyncMethodName()}");
        }
    }

    public async Task<bool> IsFileExistsAsync(string filePath)
    {
        try
        {
            var folders = filePath.Split(['/', '\\'], StringSplitOptions.RemoveEmptyEntries);
            dynamic directoryInfo;
            // First() throws on a path with no segments, which the catch turns into PbException.
            if (folders.First() != DirectoryName)
            {
                directoryInfo = await GetFolderAsync(DirectoryName, "https://graph.microsoft.com/v1.0/me/drive/root/children");
            }
            else
            {
                directoryInfo = await GetFolderAsync(folders.First(), "https://graph.microsoft.com/v1.0/me/drive/root/children");
                // Dropping the already-matched DirectoryName leaves only segments relative to it.
                folders = folders.Skip(1).ToArray();
            }

            if (directoryInfo == null)
            {
                return false;
            }
            // A path naming only the base directory has no file segment, so the answer is false.
            if (folders.Length == 0)
            {
                return false;
            }

            // For "a/b/f.txt" below the base, a and b are walked as folders and f.txt is looked up
            // in b's children.
            string fileName = folders.Last();
            var directoryFolders = folders.Take(folders.Length - 1);

            string idFolder = (string)directoryInfo.id;
            foreach (string folder in directoryFolders)
            {
                var url = $"https://graph.microsoft.com/v1.0/me/drive/items/{idFolder}/children";
                dynamic folderInfo = await GetFolderAsync(folder, url);
                if (folderInfo == null)
                {
                    return false;
                }
                // Each lookup is scoped by the parent's id, so a same-named folder elsewhere
                // cannot match.
                idFolder = (string)folderInfo.id; 
            }

            var fileUrl = $"https://graph.microsoft.com/v1.0/me/drive/items/{idFolder}/children";
            dynamic fileInfo = await GetFileAsync(fileName, fileUrl);
            // The file exists only if GetFileAsync returns something non-null for that name in the
            // final folder.
            return fileInfo != null;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\n" +
                                             $"Method: {Utils.GetActualAsyncMethodName()}");
        }
    }
}
