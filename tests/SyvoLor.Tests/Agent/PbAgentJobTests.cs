using System.Text;
using Dropbox.Api;
using UnitOfWork = EltaZa.DataAccessLayer.Repositories.UnitOfWork;
using EltaZa.Domain.Destinations;
using EltaZa.Domain.Jobs;
using EltaZa.Domain.Sources;
using Newtonsoft.Json.Linq;
using SelbeRio.Common;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// A PbAgent job run as the service runs it once its subscription gate has let it through
/// (ExecuteJobsWorker.RunJobAsync): the files come from the agent (played by TestAgent) and go to
/// the Dropbox stand-in's folder.
/// </summary>
[Collection("PBDB")]
public class PbAgentJobTests
{
    [Fact]
    public async Task PbAgent_job_brings_the_agents_files_to_the_storage_byte_for_byte()
    {
        var remote = Path.Combine(Path.GetTempPath(), "dropbox-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(remote);
        await TestDatabase.CreateFreshAsync();
        TestDatabase.LoadBackupKeys();
        var files = new Dictionary<string, byte[]>
        {
            [@"C:\Data\photo.bin"] = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray(),
            [@"C:\Data\sub\note.txt"] = Encoding.UTF8.GetBytes("نوت"),
            [@"C:\Data\tail.txt"] = Encoding.UTF8.GetBytes("closed, no end text")
        };
        // FileList answers the files with an end marker; ReceiveFile sends the file's bytes, then
        // the end text (tail.txt: the agent just closes).
        using var agent = new TestAgent(AgentSpecifications.FileAgentPort, command => (string?)command["ReceiveFilePath"] is { } path
            ? files[path].Concat(Encoding.UTF8.GetBytes(path.EndsWith("tail.txt") ? "" : AgentSpecifications.FileSentSuccessfully)).ToArray()
            : Encoding.UTF8.GetBytes(new JArray(files.Select(f => new JObject { ["FullName"] = f.Key, ["Length"] = f.Value.Length })) + AgentSpecifications.EndOfFile));
        var jobId = await ServiceJobRun.InsertJobAsync(
            new Source { Name = "Office PC", Type = "PbAgent", Address = "127.0.0.1" },
            await ServiceJobRun.DropboxDestinationAsync(remote),
            new JobPolicy { Interval = "Daily", FoldersOfSource = @"C:\Data།", StateFileFromFolder = 1, FileTypes = "bin,txt", BackupType = 0, KeepForNumber = 3, KeepForRule = "Day" },
            "Office");

        try
        {
            await ServiceJobRun.RunAsync(jobId);

            var run = Assert.Single(Directory.GetDirectories(Path.Combine(remote, "Backups", "Office")));
            Assert.Equal(files[@"C:\Data\photo.bin"], File.ReadAllBytes(Path.Combine(run, "Data", "photo.bin")));
            Assert.Equal(files[@"C:\Data\sub\note.txt"], File.ReadAllBytes(Path.Combine(run, "Data", "sub", "note.txt")));
            Assert.Equal(files[@"C:\Data\tail.txt"], File.ReadAllBytes(Path.Combine(run, "Data", "tail.txt")));
            using var check = new UnitOfWork();
            Assert.All(await check.JobLogRepository.GetAsync(), log => Assert.Equal("Success", log.ExecutionStatus));
        }
        finally
        {
            Environment.SetEnvironmentVariable(DropboxClient.RootVariable, null);
            Directory.Delete(remote, true);
        }
    }
}
