/*
 * Looks up a named OneDrive folder under a Graph children endpoint and, when the lookup finds
 * nothing, creates it with a POST there, returning the folder as parsed JSON.
 */
using EltaZa.Transfer.Contracts;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Text;

namespace EltaZa.Transfer.OneDriveTransfer
{
    public partial class OneDriveManagerTransfer : ICreateDirectoryTransfer, IDeleteTransfer, IGetListTransfer, ISpaceUsedCloudTransfer, IExistenceTransfer
    {
        /// <summary>
        /// Returns the folder named folderName among the children listed at endpoint, creating it
        /// there when it is missing. Null when the creation request fails.
        /// </summary>
        internal async Task<dynamic?> GetOrCreateFolderAsync(string folderName, string endpoint)
        {
            // The lookup runs first so an existing folder is reused; the POST below is sent only
            // when GetFolderAsync yields null.
            var folder = await GetFolderAsync(folderName, endpoint);
            if (folder != null)
                return folder;

            // An empty folder facet tells Graph to create a folder. conflictBehavior "fail" makes
            // Graph reject a same-named item rather than rename it, so a folder created between
            // the lookup and this call ends in a failed response and a null result, not a
            // duplicate.
            var body = JsonConvert.SerializeObject(new Dictionary<string, object>
            {
                { "name", folderName },
                { "folder", new object() },
                { "@microsoft.graph.conflictBehavior", "fail" }
            });
            using var request = new HttpRequestMessage(HttpMethod.Post, endpoint);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _currentAccessToken);
            request.Content = new StringContent(body, Encoding.UTF8, "application/json");

            var response = await HttpClient.SendAsync(request);
            if (!response.IsSuccessStatusCode)
                return null;

            // The non-generic DeserializeObject returns a JObject for an object body, which
            // callers read through dynamic.
            return JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
        }
    }
}
