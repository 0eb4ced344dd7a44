using System.Collections.Concurrent;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using EltaZa.Transfer.Contracts;
using EltaZa.Transfer.Enums;
using EltaZa.Transfer.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace EltaZa.Transfer.FilesIrTransfer;

public class FilesIrManagerTransfer : ICreateDirectoryTransfer, IDeleteTransfer, ISpaceUsedCloudTransfer,
    IExistenceTransfer, IGetListTransfer, ITokenValidation
{
    /// <summary>
    /// One shared client for all instances so sockets are reused; the infinite timeout means a
    /// stalled request waits until the caller cancels it, and only the delete path passes a
    /// cancellation token.
    /// </summary>
    private static readonly HttpClient HttpClient = new()
    {
        Timeout = Timeout.InfiniteTimeSpan,
        BaseAddress = new Uri("https://my.files.ir/api/v1")
    };

    private const string BaseUrl = "https://my.files.ir/api/v1";
    private readonly string _accessToken;

    /// <summary>
    /// Caches the unique IDs of created folders.
    /// Key: Folder name, Value: Directory ID.
    /// </summary>
    public readonly ConcurrentDictionary<string, string> FolderIdCache;

    public FilesIrManagerTransfer(string accessToken)
    {
        _accessToken = accessToken;
        FolderIdCache = new ConcurrentDictionary<string, string>();
    }

    /// <summary>
    /// Creates each folder of a directory path on the Files.ir API.
    /// </summary>
    /// <param name="directoryPath">The full path of the directory to create.</param>
    /// <returns>A task that returns true if the directory was successfully created, false otherwise.</returns>
    public async Task<bool> CreateDirectoryAsync(string directoryPath)
    {
        try
        {
            // Split the path into individual folder names.
            var folders = directoryPath.Split(['/', '\\'], StringSplitOptions.RemoveEmptyEntries);
            // Null parent means the first segment is created at the drive root; each created
            // folder's id becomes the parent of the next segment.
            int? parentId = null;

            // Iterate through the folder hierarchy and create each one.
            foreach (var folder in folders)
            {
                // Each segment is sent as a create request with no existence check first, so
                // whether an existing folder is reused or duplicated depends on the server.
                var created = await CreateFolderAndCacheAsync(folder, parentId);
                if (created == null)
                    throw new PbException("Failed to create folder: " + folder);

                // Ids come back as strings from the cache helper; a non-numeric id ends the walk
                // with false instead of throwing.
                if (int.TryParse(created, out var newId))
                    parentId = newId;
                else
                    return false; // If folder creation fails, abort the process.
            }

            // An empty or separator-only path creates nothing and still returns true.
            return true;
        }
        catch (Exception ex)
        {
            // Every failure, including the PbException thrown above, is rewrapped with the class
            // and method name, so callers see only PbException.
            throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Creates a folder on the server and caches its ID.
    /// </summary>
    private async Task<string?> CreateFolderAndCacheAsync(string folderName, int? parentId)
    {
        try
        {
            var payload = new
            {
                name = folderName,
                parentId
            };

            using var content = new StringContent(JsonSerializer.Serialize(payload), Encoding.UTF8, "application/json");
            using var request = new HttpRequestMessage(HttpMethod.Post, $"{BaseUrl}/folders");

            request.Content = content;
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);

            var response = await HttpClient.SendAsync(request);

            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                throw new PbException("API call failed: Access token is invalid or expired.");

            // Deserialize the response
            var responseBody = await response.Content.ReadAsStringAsync();

            // The body is read before the status check but only parsed on success; any non-2xx
            // other than 401 yields null.
            if (!response.IsSuccessStatusCode) return null;
            try
            {
                var creationResponse = JsonSerializer.Deserialize<FolderCreationResponse>(responseBody);

                // An id of 0 means the folder key was present but its id was missing or defaulted,
                // and is treated as a failed creation.
                if (creationResponse == null || creationResponse.Folder?.Id == 0) return null;
                var directoryId = creationResponse.Folder?.Id.ToString();
                // The cache is keyed by folder name only, so equal names under different parents
                // collide and TryAdd keeps the first id.
                if (directoryId != null) FolderIdCache.TryAdd(folderName, directoryId);
                return directoryId;
            }
            catch (JsonException)
            {
                return null;
            }
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }


    public async Task<bool> DeleteFileAndDirectoryAsync(DeleteAction ftpActionDelete, string path,
        CancellationToken cancellationToken)
    {
        try
        {
            var folders = path.Split(['/', '\\'], StringSplitOptions.RemoveEmptyEntries);
            long? parentId = null;
            // With one segment the target is looked up at the root; with more, every segment but
            // the last must resolve as a folder or the method returns false.
            if (folders.Length > 1)
                // navigate all except the last one (file/folder itself)
                foreach (var folder in folders.SkipLast(1))
                {
                    var folderId = await GetItemId(folder, parentId, "folder");
                    if (folderId == null) return false; // Folder not found

                    parentId = folderId;
                }

            // Delete the target (file or directory)
            long? idToDelete = null;
            switch (ftpActionDelete)
            {
                case DeleteAction.DeleteFile:
                    // For a file, items of type "folder" are excluded so a folder with the same
                    // name is not deleted instead.
                    idToDelete = await GetItemId(folders.Last(), parentId, exceptionType: "folder");
                    break;
                case DeleteAction.DeleteDirectory:
                    // For a directory, the lookup is restricted to type "folder" by the API query.
                    idToDelete = await GetItemId(folders.Last(), parentId, "folder");
                    break;
            }

            // A path with no segments throws from Last() and surfaces as PbException rather than
            // false.
            if (!idToDelete.HasValue) return false; // Target not found


            // ✅ Delete it
            var payload = new
            {
                entryIds = new[] { idToDelete },
                deleteForever = false
            };

            var content = new StringContent(JsonSerializer.Serialize(payload), Encoding.UTF8, "application/json");

            using var request = new HttpRequestMessage(HttpMethod.Post, $"{BaseUrl}/file-entries/delete");
            request.Content = content;
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);

            var response = await HttpClient.SendAsync(request, cancellationToken);

            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                throw new PbException("API call failed: Access token is invalid or expired.");

            response.EnsureSuccessStatusCode();
            return true;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    public async Task<List<TransferItem>> GetFileAndDirectoryAsync(string path)
    {
        var transferItems = new List<TransferItem>();
        try
        {
            var folders = path.Split(['/', '\\'], StringSplitOptions.RemoveEmptyEntries);
            long? parentId = null;

            // ریشه
            foreach (var folder in folders)
            {
                // A missing segment ends the walk and an empty list is returned.
                parentId = await GetItemId(folder, parentId, "folder");
                if (parentId == null)
                    return transferItems;
            }

            // An empty path leaves id null, so the root itself is never listed.
            var id = parentId;

            // اگر مسیر پوشه‌ای نداشت، بازگرداندن لیست خالی
            if (id == null)
                return transferItems;

            // دریافت فرزندان پوشه پدر
            var children = await GetChildrenAsync(id.Value, 1000000); // فقط بچه‌های مستقیم

            // ثبت مسیر کامل همه آیتم‌ها
            var normalizedBasePath = path.TrimEnd('/', '\\');

            foreach (var child in children)
            {
                // FullName is built from the caller's path with forward slashes, even if the
                // caller used backslashes.
                child.FullName = normalizedBasePath + "/" + child.Name;
                transferItems.Add(child);
            }


            return transferItems;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    public async Task<List<TransferItem>> GetAllFilesAsync(string path)
    {
        var transferItems = new List<TransferItem>();
        try
        {
            var folders = path.Split(['/', '\\'], StringSplitOptions.RemoveEmptyEntries);
            long? parentId = null;
            foreach (var folder in folders)
            {
                parentId = await GetItemId(folder, parentId, "folder");
                if (parentId == null)
                    return transferItems;
            }

            var id = parentId;
            // اگر مسیر پوشه‌ای نداشت، بازگرداندن لیست خالی
            if (id == null)
                return transferItems;

            // دریافت فرزندان پوشه پدر
            var children = await GetChildrenAsync(id.Value, 1000000); // فقط بچه‌های مستقیم

            // ثبت مسیر کامل همه آیتم‌ها
            var normalizedBasePath = path.TrimEnd('/', '\\');

            foreach (var child in children)
            {
                child.FullName = normalizedBasePath + "/" + child.Name;
                transferItems.Add(child);
                // Folders are added to the result as well as their contents, parent before its
                // descendants.
                if (child.ObjectType == ObjectType.Directory)
                {
                    var newPath = child.FullName;
                    // Recursion resolves the child's full path again from the root, costing one
                    // lookup request per segment for every nested folder.
                    var subChildren = await GetAllFilesAsync(newPath);
                    transferItems.AddRange(subChildren);
                }
            }

            return transferItems;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    public async Task<long> GetSpaceUsedOnCloudAsync()
    {
        try
        {
            // Recycle-bin entries are included because deleted items still occupy space on the
            // account.
            var spaceOfRecycleBin = await GetSpaceUsed(false);
            var spaceOfFiles = await GetSpaceUsed(true);
            return spaceOfRecycleBin + spaceOfFiles;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Calculates the total space used on the cloud, either for the main drive or the recycle bin.
    /// </summary>
    /// <param name="deletedOnly">
    /// If true, calculates space used in the recycle bin (deleted files). If false, calculates space for active files.
    /// </param>
    /// <returns>The total space used in bytes.</returns>
    private async Task<long> GetSpaceUsed(bool deletedOnly)
    {
        // One request with a very large perPage, as the listing methods use, so that every entry
        // arrives in a single page and is summed.
        var url = $"{BaseUrl}/drive/file-entries?perPage=1000000&deletedOnly={deletedOnly}";

        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);

            var response = await HttpClient.SendAsync(request);

            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                throw new PbException("API call failed: Access token is invalid or expired.");

            response.EnsureSuccessStatusCode();
            var contentType = response.Content.Headers.ContentType?.MediaType;
            // A non-JSON reply, such as an HTML page, is reported as a likely expired token
            // instead of a parse error.
            if (contentType == null || !contentType.Contains("application/json", StringComparison.OrdinalIgnoreCase))
            {
                var html = await response.Content.ReadAsStringAsync();
                throw new PbException("Unexpected content type received from API (" + contentType + "), Check Access token expiration!",
                    "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }

            var jsonResponse = await response.Content.ReadAsStringAsync();

            using var doc = JsonDocument.Parse(jsonResponse);
            var root = doc.RootElement;
            long totalUsed = 0;


            // A missing or empty "data" array counts as zero bytes.
            if (!root.TryGetProperty("data", out var data) || data.GetArrayLength() <= 0) return totalUsed;

            foreach (var item in data.EnumerateArray())
                if (item.TryGetProperty("file_size", out var fileSize))
                    totalUsed += fileSize.GetInt64();

            return totalUsed;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Checks if a directory exists on the cloud by its full path.
    /// </summary>
    /// <param name="usernameForCheck">The full path of the directory to check.</param>
    /// <returns>A task that returns true if the directory exists, false otherwise.</returns>
    public async Task<bool> IsDirectoryExistsAsync(string usernameForCheck)
    {
        try
        {
            // The parameter holds a path, split on either slash; an empty path returns true.
            var folders = usernameForCheck.Split(['/', '\\'], StringSplitOptions.RemoveEmptyEntries);
            long? parentId = null;

            foreach (var folder in folders)
            {
                var folderId = await GetItemId(folder, parentId, "folder");
                if (folderId == null)
                    return false;
                parentId = folderId;
            }

            return true;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Checks if a file exists in a specific folder.
    /// </summary>
    /// <param name="filePath">The path of the file to check.</param>
    /// <returns>A task that returns true if the file exists, false otherwise.</returns>
    public async Task<bool> IsFileExistsAsync(string filePath)
    {
        try
        {
            var folders = filePath.Split(['/', '\\'], StringSplitOptions.RemoveEmptyEntries);

            // Extract the file name from the last segment
            var fileName = folders.Last();
            // Get parentId by walking every folder of the path below the root
            long? parentId = null;
            foreach (var parentFolder in folders.SkipLast(1))
            {
                parentId = await GetItemId(parentFolder, parentId, "folder");

                if (parentId == null)
                    throw new PbException(parentFolder + " does not exist!");
            }

            // Folders are excluded, so a folder with the file's name does not count as the file.
            var fileId = await GetItemId(fileName, parentId: parentId, exceptionType: "folder");

            return fileId != null;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Retrieves the unique ID of a file or folder on Files.ir by name, type, and parent folder.
    /// </summary>
    /// <param name="itemName">The name of the file or folder to search for.</param>
    /// <param name="parentId">The ID of the parent folder. Use null for items in the root directory.</param>
    /// <param name="type">The type of item to find: "file" or "folder". If null, returns the first match.</param>
    /// <param name="exceptionType">The type of items to skip; "file" or "folder".</param>
    /// <param name="perPage">The number of items to retrieve per page.</param>
    /// <param name="deletedOnly">If true, only retrieves items from the recycle bin.</param>
    /// <returns>A task that returns the unique ID of the item, or null if not found.</returns>
    public async Task<long?> GetItemId(
        string? itemName = null,
        long? parentId = null,
        string? type = null,
        string? exceptionType = null,
        int perPage = 50,
        bool deletedOnly = false)
    {
        // The bool is rendered by C# as "True" or "False", capitalised, in the query string.
        var queryString = $"perPage={perPage}&deletedOnly={deletedOnly}";

        if (!string.IsNullOrEmpty(itemName))
            queryString += "&query=" + Uri.EscapeDataString(itemName);

        if (!string.IsNullOrEmpty(type))
            queryString += "&type=" + type;

        if (parentId != null) queryString += $"&parentIds={parentId.Value}";

        // The absolute URL is used instead of the client's BaseAddress, so the BaseAddress setting
        // has no effect on these requests.
        var url = $"https://my.files.ir/api/v1/drive/file-entries?{queryString}";

        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);

            var response = await HttpClient.SendAsync(request);

            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                throw new PbException("API call failed: Access token is invalid or expired.");

            response.EnsureSuccessStatusCode();
            var contentType = response.Content.Headers.ContentType?.MediaType;
            if (contentType == null || !contentType.Contains("application/json", StringComparison.OrdinalIgnoreCase))
            {
                var html = await response.Content.ReadAsStringAsync();
                throw new PbException("Unexpected content type received from API (" + contentType + "), Check Access token expiration!",
                    "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }

            var jsonResponse = await response.Content.ReadAsStringAsync();

            using var doc = JsonDocument.Parse(jsonResponse);
            var root = doc.RootElement;

            if (root.TryGetProperty("data", out var data) && data.GetArrayLength() > 0)
            {
                // If parentId is specified, we need to verify that the item is actually inside the parent folder.
                // The API seems to ignore the parentIds parameter sometimes, so we double-check.
                foreach (var item in data.EnumerateArray())
                {
                    // Only an item that has a "name" different from the searched name is skipped;
                    // an item with no "name" property falls through to the later checks and can be
                    // returned.
                    if (item.TryGetProperty("name", out var name) && name.GetString() != itemName) continue;

                    if (!string.IsNullOrEmpty(exceptionType) && item.TryGetProperty("type", out var type_) &&
                        type_.GetString() == exceptionType) continue;

                    // An item with no "parent_id" property is accepted even when a parent is
                    // given; a null parent_id is treated as a root item and skipped.
                    if (parentId.HasValue)
                        if (item.TryGetProperty("parent_id", out var pId) &&
                            (pId.ValueKind == JsonValueKind.Null ||
                             (pId.ValueKind == JsonValueKind.Number && pId.GetInt64() != parentId.Value)))
                            continue;

                    // The first item that passes every filter wins, and only the first page of
                    // perPage results is examined, so a match beyond that page yields null.
                    if (item.TryGetProperty("id", out var id))
                        return id.GetInt64();
                }
            } // End of if statement
            return null;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    private async Task<List<TransferItem>> GetChildrenAsync(long parentId, int perPage = 100)
    {
        var children = new List<TransferItem>();
        // One request with a very large perPage is used by the listing methods so that all direct
        // children arrive in a single page.
        var queryString = $"perPage={perPage}" + $"&parentIds={parentId}";
        var url = $"https://my.files.ir/api/v1/drive/file-entries?{queryString}";

        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);

            using var response = await HttpClient.SendAsync(request);

            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                throw new PbException("API call failed: Access token is invalid or expired.");

            response.EnsureSuccessStatusCode();

            var jsonResponse = await response.Content.ReadAsStringAsync();

            using var doc = JsonDocument.Parse(jsonResponse);
            var root = doc.RootElement;

            if (!root.TryGetProperty("data", out var data) || data.ValueKind != JsonValueKind.Array) return children;

            foreach (var item in data.EnumerateArray())
                if (item.TryGetProperty("id", out var idElem) &&
                    item.TryGetProperty("name", out var nameElem) &&
                    item.TryGetProperty("type", out var typeElem) &&
                    item.TryGetProperty("created_at", out var createdElem) &&
                    item.TryGetProperty("file_size", out var fileSizeElem))
                {
                    var child = new TransferItem
                    {
                        Name = nameElem.GetString(),
                        FullName = string.Empty,
                        Size = fileSizeElem.GetInt64(),
                        ModifiedTime = createdElem.GetDateTime()
                    };

                    // Any type other than "folder" is mapped to File; an empty type leaves
                    // ObjectType at its default.
                    if (!string.IsNullOrEmpty(typeElem.GetString()))
                        child.ObjectType = typeElem.GetString() == "folder" ? ObjectType.Directory : ObjectType.File;

                    children.Add(child);
                }

            return children;
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    public async Task<bool> CheckValidationAsync()
    {
        // API endpoint for a basic drive query, used for validation
        string url = $"https://my.files.ir/api/v1/drive/file-entries?deletedOnly=false";

        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, url);
            // Set the Bearer token as detailed in the documentation 
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);
            request.Headers.Accept.Clear();
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            // Only headers are awaited, since validation needs just the status and content type.
            using var response = await HttpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
            // 401 and 403 mean the token is rejected and return false instead of throwing.
            if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized || response.StatusCode == System.Net.HttpStatusCode.Forbidden)
            {
                return false;
            }
            var contentType = response.Content.Headers.ContentType?.MediaType ?? string.Empty;
            // An HTML reply with a success status is treated as a login or error page, so the
            // token is reported invalid.
            if (contentType.Contains("text/html", StringComparison.OrdinalIgnoreCase))
            {
                var html = await response.Content.ReadAsStringAsync();
                return false;
            }

            return response.IsSuccessStatusCode;
        }
        catch (Exception ex)
        {
            throw new PbException(
                ex.Message,
                "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName()
            );
        }
    }

    // Structure to hold the folder creation response data
    private class FolderCreationResponse
    {
        [System.Text.Json.Serialization.JsonPropertyName("folder")]
        public FolderDetail? Folder { get; init; } // <-- The key contains the object

        /// <summary>
        /// Positive ids only; an id of 0 from a missing field is not valid.
        /// </summary>
        public bool IsValid => Folder?.Id > 0;
    }

    // This is the object structure expected at the "folder" key
    public class FolderDetail
    {
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public int Id { get; set; }
    }
}
