using SelbeRio.Backup.Files;
using SelbeRio.Backup.Models;
using Xunit;

namespace SyvoLor.Tests;

public class BackupFileTests : IDisposable
{
    private readonly string _root = Path.Combine(Path.GetTempPath(), "bf-" + Guid.NewGuid().ToString("N"));

    public BackupFileTests() => Directory.CreateDirectory(_root);

    public void Dispose() => Directory.Delete(_root, true);

    private string Make(string relative, int size, DateTime? modified = null)
    {
        var path = Path.Combine(_root, relative);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllBytes(path, new byte[size]);
        if (modified != null) File.SetLastWriteTime(path, modified.Value);
        return path;
    }

    private static List<string> Names(List<global::SelbeRio.Backup.Models.InfoSummary.FileInfoSummary> files) =>
        files.Select(f => f.Name).OrderBy(n => n).ToList();

    [Fact]
    public async Task Lists_files_by_type_size_and_modified_since()
    {
        Make("a.txt", 10);
        Make("sub/b.log", 20);
        Make("sub/c.bin", 5);
        Make("big.txt", 5000);
        Make("old.txt", 10, DateTime.Now.AddDays(-30));

        var policy = new FileAccessPolicy
        {
            FoldersOfSource = new List<string> { _root },
            DirectorySearchOption = SearchOption.AllDirectories,
            FileTypesPattern = "txt|log",
            DoNotFileBackupLargerThan = 1000,
            FileBackupObjectsModifiedSince = DateTime.Now.AddDays(-7).ToShortDateString(),
            FileBackupObjectsModifiedTime = "00:00:00"
        };

        var files = await new BackupFile().GetListFileInfoAsync(policy);

        Assert.Equal(new[] { "a.txt", "b.log" }, Names(files));
        Assert.Equal(20, files.Single(f => f.Name == "b.log").Length);
    }

    [Fact]
    public async Task Skips_whole_folder_names_hidden_files_and_excluded_types()
    {
        Make("bin/x.txt", 1);
        Make("binary/y.txt", 1);
        Make(".hidden.txt", 1);
        Make("top/z.tmp", 1);

        var policy = new FileAccessPolicy
        {
            FoldersOfSource = new List<string> { _root },
            DirectorySearchOption = SearchOption.AllDirectories,
            FileTypesPattern = "tmp",
            IsDoNotFileTypes = true,
            SkipFolders = new List<string> { "bin" }
        };
        Assert.Equal(new[] { "y.txt" }, Names(await new BackupFile().GetListFileInfoAsync(policy)));

        policy.DoNotBackupSystemAndHiddenFiles = false;
        Assert.Equal(new[] { ".hidden.txt", "y.txt" }, Names(await new BackupFile().GetListFileInfoAsync(policy)));

        policy.DirectorySearchOption = SearchOption.TopDirectoryOnly;
        Assert.Equal(new[] { ".hidden.txt" }, Names(await new BackupFile().GetListFileInfoAsync(policy)));
    }
}
