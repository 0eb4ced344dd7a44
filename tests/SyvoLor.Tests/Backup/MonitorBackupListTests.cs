using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.Job;
using MideVio.Repository;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// The incremental monitor backup of the IP-PBX rests on the list of recordings already backed up:
/// the worker reads the list the PBX wrote, keeps it in the MonitorBackup table once the upload is
/// done, and writes it back (with Linux line ends) for the next incremental run.
/// </summary>
[Collection("PBDB")]
public class MonitorBackupListTests
{
    [Fact]
    public async Task Recording_list_is_read_kept_and_written_back_for_the_next_incremental_run()
    {
        await TestDatabase.CreateFreshAsync();
        var folder = Path.Combine(Path.GetTempPath(), "monitor-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        try
        {
            var jobModel = new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel());
            var pbxList = Path.Combine(folder, "full-backup-filelist.txt");
            File.WriteAllText(pbxList, "/var/spool/asterisk/monitor/a.wav\r\n\r\n  /var/spool/asterisk/monitor/b.wav  \n   \n");

            var list = jobModel.GetMonitorBackupList(pbxList);
            Assert.Equal(new[] { "/var/spool/asterisk/monitor/a.wav", "/var/spool/asterisk/monitor/b.wav" },
                list.Select(item => item.RecordPath));

            var repository = new MonitorBackupRepository();
            await repository.AddManyAsync(new[] { new MideVio.Models.DTO.Ippbx.AddMonitorBackupDto { RecordPath = "/old.wav" } });
            Assert.True(await repository.ClearAsync(list));
            Assert.True(await repository.AddManyAsync(list));

            var next = Path.Combine(folder, "next-filelist.txt");
            Assert.True(await jobModel.SaveMonitorBackupListAsFileAsync(await repository.GetMonitorBackupListAsync(), next));
            Assert.Equal("/var/spool/asterisk/monitor/a.wav\n/var/spool/asterisk/monitor/b.wav\n", File.ReadAllText(next));
        }
        finally
        {
            Directory.Delete(folder, true);
        }
    }
}
