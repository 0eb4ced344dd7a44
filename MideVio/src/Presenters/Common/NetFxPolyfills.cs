using System.Diagnostics;

namespace MideVio;

/// <summary>
/// The .NET Core members MideVio calls, over net48. The namespace is MideVio, so every
/// MideVio.* file sees them without a using.
/// </summary>
internal static class NetFxPolyfills
{
    public static bool StartsWith(this string text, char value) => text.Length > 0 && text[0] == value;

    public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
    {
        var seen = new HashSet<TKey>();
        foreach (var item in source)
            if (seen.Add(keySelector(item)))
                yield return item;
    }

    public static Task WaitForExitAsync(this Process process) => Task.Run(process.WaitForExit);

    public static TValue? GetValueOrDefault<TKey, TValue>(this IReadOnlyDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue) =>
        dictionary.TryGetValue(key, out var value) ? value : defaultValue;

    public static bool TryAdd<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
    {
        if (dictionary.ContainsKey(key))
            return false;
        dictionary.Add(key, value);
        return true;
    }

    public static string[] Split(this string text, char separator, StringSplitOptions options = StringSplitOptions.None) =>
        text.Split(new[] { separator }, options);

    public static string[] Split(this string text, string separator, StringSplitOptions options = StringSplitOptions.None) =>
        text.Split(new[] { separator }, options);

    extension(string)
    {
        public static string Join(char separator, IEnumerable<string> values) =>
            string.Join(separator.ToString(), values);
    }

    extension(System.IO.Compression.ZipFile)
    {
        public static void ExtractToDirectory(string sourceArchiveFileName, string destinationDirectoryName, bool overwriteFiles)
        {
            if (!overwriteFiles)
            {
                System.IO.Compression.ZipFile.ExtractToDirectory(sourceArchiveFileName, destinationDirectoryName);
                return;
            }

            using var archive = System.IO.Compression.ZipFile.OpenRead(sourceArchiveFileName);
            foreach (var entry in archive.Entries)
            {
                var path = Path.GetFullPath(Path.Combine(destinationDirectoryName, entry.FullName));
                if (entry.Name.Length == 0)
                {
                    Directory.CreateDirectory(path);
                    continue;
                }

                Directory.CreateDirectory(Path.GetDirectoryName(path)!);
                System.IO.Compression.ZipFileExtensions.ExtractToFile(entry, path, true);
            }
        }
    }

    extension(Enum)
    {
        public static TEnum Parse<TEnum>(string value) where TEnum : struct, Enum =>
            (TEnum)Enum.Parse(typeof(TEnum), value);
    }

    extension(File)
    {
        public static async Task<byte[]> ReadAllBytesAsync(string path)
        {
            using var stream = File.OpenRead(path);
            var bytes = new byte[stream.Length];
            var offset = 0;
            int read;
            while (offset < bytes.Length && (read = await stream.ReadAsync(bytes, offset, bytes.Length - offset)) > 0)
                offset += read;
            return bytes;
        }

        public static async Task<string> ReadAllTextAsync(string path)
        {
            using var reader = File.OpenText(path);
            return await reader.ReadToEndAsync();
        }

        public static void Move(string sourceFileName, string destFileName, bool overwrite)
        {
            if (overwrite && File.Exists(destFileName))
                File.Delete(destFileName);
            File.Move(sourceFileName, destFileName);
        }
    }
}
