using DorvoTix.Helper;
using Xunit;

namespace SyvoLor.Tests;

public class BatchHelperTests
{
    [Fact]
    public void Splits_job_logs_at_200_items_or_200000_bytes()
    {
        // The worker's limits: at most 200 items, and a batch closes once its JSON reaches 200,000 bytes.
        var helper = new BatchHelper<string>(200, 200_000);

        var small = Enumerable.Range(0, 450).Select(i => "log" + i).ToList();
        Assert.Equal(new[] { 200, 200, 50 }, helper.Split(small).Select(b => b.Count).ToArray());

        // 60,000-character items: the fourth pushes the batch past 200,000 bytes and closes it;
        // an item bigger than the limit forms a batch of its own.
        var big = Enumerable.Repeat(new string('x', 60_000), 4).Concat(new[] { new string('y', 250_000), "tail" }).ToList();
        var batches = helper.Split(big).ToList();
        Assert.Equal(new[] { 4, 1, 1 }, batches.Select(b => b.Count).ToArray());
        Assert.Equal(big, batches.SelectMany(b => b).ToList());
    }
}
