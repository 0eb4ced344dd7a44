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
}
