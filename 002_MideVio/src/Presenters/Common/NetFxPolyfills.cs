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
