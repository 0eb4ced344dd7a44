using System.Globalization;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using SelbeRio.Exceptions;
using System.IO.Compression;

namespace EltaZa.Common;

/// <summary>
/// Helper class
/// </summary>
public static class Utils
{
    /// <summary>
    /// Gets the local IPv4 address.
    /// </summary>
    /// <returns>The IPv4 address, or an empty string if no IPv4 address is found.</returns>
    public static string GetIpAddress()
    {
        try
        {
            // Resolves this machine's own host name, so the result lists local interface addresses
            // rather than asking a remote resolver about another host.
            var res = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
            // Only IPv4 (InterNetwork) addresses count; when the host has only IPv6 addresses the
            // result is the empty string, not null.
            return (from t in res where t.AddressFamily == AddressFamily.InterNetwork select t.ToString()).FirstOrDefault() ?? string.Empty;
        }
        catch (Exception e)
        {
            // Every failure, including a failed DNS lookup, comes back as PbException carrying the
            // class and method name, so callers never see the raw socket exception.
            throw new PbException(e.Message,
                "Class:" + nameof(Utils) + "\n" + "Method: " + SelbeRio.Common.Utils.GetActualSyncMethodName());
        }
    }
    /// <summary>
    /// Any reply, whatever its status code, counts as connected and returns true; a timeout or
    /// network error throws PbException instead of returning false.
    /// </summary>
    public static async Task<bool> CheckForInternetConnectionAsync(int timeoutMs = 10000, string? url = null)
    {
        try
        {
            if (url == null)
            {
                // InstalledUICulture is the operating system's UI language, not the current
                // thread's culture, so changing the thread culture does not change which probe
                // site is used.
                CultureInfo? currentCultureInfo = CultureInfo.InstalledUICulture;
                url = currentCultureInfo != null && currentCultureInfo.Name.StartsWith("fa") ? "https://www.aparat.com/" : "https://www.google.com/";
            }

            // A new HttpClient is built on every call, and the timeout applies to the whole GET,
            // default 10000 ms.
            var httpClient = new HttpClient();
            httpClient.Timeout = TimeSpan.FromMilliseconds(timeoutMs);
            using var response = await httpClient.GetAsync(url);
            return true;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + nameof(Utils) + "\n" + "Method: " + SelbeRio.Common.Utils.GetActualAsyncMethodName());
        }
    }
    /// <summary>
    /// this method compress single file to zip file
    /// </summary>
    /// <param name="sourceFilePath"></param>
    /// <param name="zipFilePath"></param>
    /// <returns></returns>
    /// <exception cref="PbException"></exception>
    public static async Task FileCompressionAsync(string sourceFilePath, string zipFilePath)
    {
        try
        {
            // FileMode.Create overwrites any existing zip at the target path without warning.
            using var zipToCreate = new FileStream(zipFilePath, FileMode.Create);
            using var archive = new ZipArchive(zipToCreate, ZipArchiveMode.Create);
            var f = new FileInfo(sourceFilePath);
            // Changing a name's extension to its own extension leaves the name unchanged, so the
            // entry is just the bare file name.
            var zipFileEntryName = Path.ChangeExtension(Path.GetFileName(f.Name), f.Extension);
            var zipEntry = archive.CreateEntry(zipFileEntryName);
            using var entryStream = zipEntry.Open();
            // FileMode.Open throws when the source file is missing; that error is wrapped as
            // PbException like any other.
            using var fileToCompressStream = new FileStream(sourceFilePath, FileMode.Open);
            await fileToCompressStream.CopyToAsync(entryStream);

        }
        catch (IOException e)
        {
            throw new PbException(e.Message,
                "Class:" + nameof(Utils) + "\n" + "Method: " + SelbeRio.Common.Utils.GetActualAsyncMethodName());
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + nameof(Utils) + "\n" + "Method: " + SelbeRio.Common.Utils.GetActualAsyncMethodName());
        }
    }
    /// <summary>
    /// this method compress files to zip file
    /// </summary>
    /// <param name="sourceDirectory"></param>
    /// <param name="zipFilePath"></param>
    /// <param name="searchOption"></param>
    /// <exception cref="PbException"></exception>
    public static async Task FilesCompressionAsync(string sourceDirectory, string zipFilePath, SearchOption searchOption)
    {
        try
        {
            using var zipToCreate = new FileStream(zipFilePath, FileMode.Create);
            using var archive = new ZipArchive(zipToCreate, ZipArchiveMode.Create);
            // Entries hold only bare file names, so with AllDirectories two files of the same name
            // in different subfolders give two entries with the same name in the zip.
            foreach (string fileName in Directory.GetFiles(sourceDirectory, "*", searchOption))
            {
                var f = new FileInfo(fileName);
                var zipFileEntryName = Path.ChangeExtension(Path.GetFileName(f.Name), f.Extension);
                var zipEntry = archive.CreateEntry(zipFileEntryName);
                // Each entry stream is disposed at the end of its loop pass, before the next entry
                // is created; ZipArchive in Create mode allows only one entry open at a time.
                using var entryStream = zipEntry.Open();
                using var fileToCompressStream = new FileStream(fileName, FileMode.Open);
                await fileToCompressStream.CopyToAsync(entryStream);
            }
        }
        catch (IOException e)
        {
            throw new PbException(e.Message,
                "Class:" + nameof(Utils) + "\n" + "Method: " + SelbeRio.Common.Utils.GetActualAsyncMethodName());
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + nameof(Utils) + "\n" + "Method: " + SelbeRio.Common.Utils.GetActualAsyncMethodName());
        }
    }

    /// <summary>
    /// Gets the all IP addresses.
    /// </summary>
    /// <returns>The IPv4 addresses, or an empty list if no IPv4 address is found.</returns>
    public static List<string> GetIpAddresses()
    {
        try
        {
            var res = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());
            // Returns every IPv4 address in resolver order; an empty list when there are none.
            return res.Where(t => t.AddressFamily == AddressFamily.InterNetwork)
                        .Select(t => t.ToString())
                        .ToList();
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + nameof(Utils) + "\n" + "Method: " + SelbeRio.Common.Utils.GetActualSyncMethodName());
        }
    }
    /// <summary>
    /// this method is used to add ltr marks to right to left characters
    /// </summary>
    /// <param name="input"></param>
    /// <param name="forDisplayOnly"></param>
    /// <returns></returns>
    public static string AddLtrMarks(string input, bool forDisplayOnly = true)
    {
        // Regex for Arabic, Hebrew, Persian, Urdu, and other right-to-left scripts
        const string rtlPattern = @"[\u0600-\u06FF\u0750-\u077F\u08A0-\u08FF\u0590-\u05FF\u1E00-\u1EFF\u2D30-\u2D7F\uFB50-\uFDFF\uFE70-\uFEFF]";
        // A string with no character in the listed ranges is returned unchanged, with no mark
        // added.
        if (!Regex.IsMatch(input, rtlPattern))
            return input;
        if (!forDisplayOnly)
            return input; // Return untouched if modifying data unexpectedly

        // Appends a single U+200E LEFT-TO-RIGHT MARK after the whole string, not one per
        // right-to-left character.
        return input + '\u200E';
    }
}
