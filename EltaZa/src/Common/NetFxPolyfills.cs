using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading.Channels;

namespace EltaZa;

/// <summary>
/// The .NET Core members that the EltaZa code calls and .NET Framework 4.8 lacks, written over
/// the members net48 has. The namespace is EltaZa, so every EltaZa.* file sees them without a
/// using directive. The static ones (File, Path, Enum, string, RandomNumberGenerator) are C# 14
/// extension members, so the calls keep their .NET Core form.
/// </summary>
internal static class NetFxPolyfills
{
    /// <summary>
    /// The element with the largest key; the first one on a tie. An empty source gives default.
    /// </summary>
    public static TSource? MaxBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
    {
        var comparer = Comparer<TKey>.Default;
        using var enumerator = source.GetEnumerator();
        if (!enumerator.MoveNext()) return default;
        var max = enumerator.Current;
        var maxKey = keySelector(max);
        while (enumerator.MoveNext())
        {
            var key = keySelector(enumerator.Current);
            if (comparer.Compare(key, maxKey) > 0)
            {
                max = enumerator.Current;
                maxKey = key;
            }
        }
        return max;
    }

    public static IEnumerable<TSource> SkipLast<TSource>(this IEnumerable<TSource> source, int count)
    {
        var list = source.ToList();
        return list.Take(list.Count - count);
    }

    public static string[] Split(this string text, char separator, StringSplitOptions options = StringSplitOptions.None) =>
        text.Split(new[] { separator }, options);

    public static string[] Split(this string text, string separator, StringSplitOptions options = StringSplitOptions.None) =>
        text.Split(new[] { separator }, options);

    public static bool StartsWith(this string text, char value) => text.Length > 0 && text[0] == value;

    public static async IAsyncEnumerable<T> ReadAllAsync<T>(this ChannelReader<T> reader,
        [EnumeratorCancellation] CancellationToken cancellationToken = default)
    {
        while (await reader.WaitToReadAsync(cancellationToken).ConfigureAwait(false))
        {
            while (reader.TryRead(out var item))
                yield return item;
        }
    }

    public static async Task<byte[]> ComputeHashAsync(this HashAlgorithm hashAlgorithm, Stream stream,
        CancellationToken cancellationToken = default)
    {
        var buffer = new byte[81920];
        int read;
        while ((read = await stream.ReadAsync(buffer, 0, buffer.Length, cancellationToken).ConfigureAwait(false)) > 0)
            hashAlgorithm.TransformBlock(buffer, 0, read, null, 0);
        hashAlgorithm.TransformFinalBlock(buffer, 0, 0);
        return hashAlgorithm.Hash;
    }

    public static Task<string> ReadAsStringAsync(this HttpContent content, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        return content.ReadAsStringAsync();
    }

    public static Task<Stream> ReadAsStreamAsync(this HttpContent content, CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        return content.ReadAsStreamAsync();
    }

    public static async ValueTask<int> ReadAsync(this Stream stream, Memory<byte> buffer, CancellationToken cancellationToken = default)
    {
        if (MemoryMarshal.TryGetArray<byte>(buffer, out var segment))
            return await stream.ReadAsync(segment.Array!, segment.Offset, segment.Count, cancellationToken).ConfigureAwait(false);
        var array = new byte[buffer.Length];
        var read = await stream.ReadAsync(array, 0, array.Length, cancellationToken).ConfigureAwait(false);
        array.AsSpan(0, read).CopyTo(buffer.Span);
        return read;
    }

    public static Task CopyToAsync(this Stream source, Stream destination, CancellationToken cancellationToken) =>
        source.CopyToAsync(destination, 81920, cancellationToken);

    public static ValueTask DisposeAsync(this Stream stream)
    {
        stream.Dispose();
        return default;
    }

    public static ValueTask DisposeAsync(this TextWriter writer)
    {
        writer.Dispose();
        return default;
    }

    extension(string)
    {
        public static string Join(char separator, IEnumerable<string> values) =>
            string.Join(separator.ToString(), values);
    }

    extension(Enum)
    {
        public static TEnum Parse<TEnum>(string value) where TEnum : struct, Enum =>
            (TEnum)Enum.Parse(typeof(TEnum), value);
    }

    extension(RandomNumberGenerator)
    {
        public static void Fill(Span<byte> data)
        {
            var bytes = new byte[data.Length];
            using (var generator = RandomNumberGenerator.Create())
                generator.GetBytes(bytes);
            bytes.CopyTo(data);
        }
    }

    extension(Path)
    {
        public static bool EndsInDirectorySeparator(string path) =>
            !string.IsNullOrEmpty(path) &&
            (path[path.Length - 1] == Path.DirectorySeparatorChar || path[path.Length - 1] == Path.AltDirectorySeparatorChar);
    }

    extension(File)
    {
        public static async Task<byte[]> ReadAllBytesAsync(string path, CancellationToken cancellationToken = default)
        {
            using var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 4096, useAsync: true);
            var bytes = new byte[stream.Length];
            var offset = 0;
            int read;
            while (offset < bytes.Length &&
                   (read = await stream.ReadAsync(bytes, offset, bytes.Length - offset, cancellationToken).ConfigureAwait(false)) > 0)
                offset += read;
            return bytes;
        }

        public static async Task WriteAllTextAsync(string path, string? contents, CancellationToken cancellationToken = default)
        {
            using var writer = new StreamWriter(path, append: false);
            cancellationToken.ThrowIfCancellationRequested();
            await writer.WriteAsync(contents).ConfigureAwait(false);
        }

        public static void Move(string sourceFileName, string destFileName, bool overwrite)
        {
            if (overwrite && File.Exists(destFileName))
                File.Delete(destFileName);
            File.Move(sourceFileName, destFileName);
        }
    }
}
