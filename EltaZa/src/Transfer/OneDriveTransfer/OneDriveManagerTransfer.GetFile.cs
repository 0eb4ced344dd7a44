using Newtonsoft.Json;
using EltaZa.Transfer.Contracts;
using System.Net;
using System.Net.Http.Headers;

namespace EltaZa.Transfer.OneDriveTransfer
{
    public partial class OneDriveManagerTransfer
        : ICreateDirectoryTransfer,
          IDeleteTransfer,
          IGetListTransfer,
          ISpaceUsedCloudTransfer,
          IExistenceTransfer
    {
        // تصمیم طراحی: حفظ new HttpClient() به عنوان فیلد استاتیک برای بهینه‌سازی حافظه و جلوگیری از نشت سوکت (Port Exhaustion) در حلقه‌های پشتیبان‌گیری

        private static readonly HttpClient HttpClient = new(new HttpClientHandler
        {
            // فعال‌سازی فشرده‌سازی پاسخ‌ها برای افزایش سرعت دریافت فهرست‌ها
            AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate
        });

        internal async Task<dynamic> GetFileAsync(string fileName, string endpoint)
        {
            // The result of _accessTokenProvider is stored in _currentAccessToken before every request, so the
            // Bearer header below always carries the latest token.
            _currentAccessToken = await _accessTokenProvider();
            using var httpClient = new HttpClient();
            httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _currentAccessToken);

            var response = await httpClient.GetAsync(endpoint);

            // Any non-success status returns null, the same result as a file that was not found.
            if (!response.IsSuccessStatusCode)
                return null;

            dynamic content = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());

            // A missing or empty value array in the listing means there is nothing to match.
            if (content?.value == null || content?.value.Count <= 0)
                return null;

            foreach (var file in content.value)
            {
                // The name match is exact and case-sensitive. Entries without a file property,
                // such as folders, are skipped, and the first match wins.
                if (file.name == fileName && file.file != null)
                    return file;
            }

            return null;
        }
    }
}
