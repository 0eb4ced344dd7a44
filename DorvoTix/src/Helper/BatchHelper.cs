/*
 * Splits a list lazily into batches, each closed once it reaches a maximum item count or
 * JSON-serialized byte size.
 */
using System.Linq;
using System.Text.Json;

namespace DorvoTix.Helper
{
    public class BatchHelper<T>
    {
        private readonly int _maxCount;
        private readonly int _maxBytes;

        public BatchHelper(int maxCount, int maxBytes)
        {
            _maxCount = maxCount;
            _maxBytes = maxBytes;
        }

        public IEnumerable<List<T>> Split(List<T> source)
        {
            var current = new List<T>();

            foreach (var item in source)
            {
                current.Add(item);

                // Checked after adding, so the item reaching a limit stays in the batch it closes;
                // e.g. maxCount 3 with 7 small items yields 3, 3 and 1.
                if (current.Count >= _maxCount || EstimateSize(current) >= _maxBytes)
                {
                    yield return current;
                    current = [];
                }
            }

            if (current.Any())
                yield return current;
        }

        private static int EstimateSize(List<T> data)
        {
            return JsonSerializer.SerializeToUtf8Bytes(data).Length;
        }
    }
}
