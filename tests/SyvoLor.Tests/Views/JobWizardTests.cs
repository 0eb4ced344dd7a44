using System.Text;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Dropbox.Api;
using EltaZa.Domain.Destinations;
using MailKit.Net.Imap;
using MailKit.Security;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.DTO.Source;
using MideVio.Models.Job;
using MideVio.Presenters;
using MideVio.Repository;
using MideVio.Views.JobWizard;
using MideVio.Views.UserControls.Job;
using MideVio.Views.UserControls.Job.Docker;
using MideVio.Views.UserControls.Job.Email;
using MideVio.Views.UserControls.Job.File;
using Newtonsoft.Json.Linq;
using PB_Components;
using SelbeRio.Common;
using Xunit;
using UnitOfWork = EltaZa.DataAccessLayer.Repositories.UnitOfWork;
using static SyvoLor.Tests.WizardDriver;

namespace SyvoLor.Tests;

/// <summary>
/// Jobs of the types that read their source live, made in the job wizard as a user makes them
/// (the source stored as the source wizard stores it, the Dropbox stand-in as destination), then
/// opened for edit as the Job screen opens them (JobRepository.GetByValueAsync) and saved again.
/// </summary>
[Collection("PBDB")]
public class JobWizardTests : IClassFixture<DovecotServer>
{
    private readonly DovecotServer _dovecot;

    public JobWizardTests(DovecotServer dovecot) => _dovecot = dovecot;

    private static void Setup(SourceDto source, string? password = null)
    {
        var remote = Path.Combine(Path.GetTempPath(), "jw-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(remote);
        Task.Run(async () =>
        {
            await TestDatabase.CreateFreshAsync();
            TestDatabase.LoadBackupKeys();
            if (password != null) await source.SetPassword(password);
            await new SourceRepository().AddAsync(source);
            using var unitOfWork = new UnitOfWork();
            await unitOfWork.DestinationRepository.InsertAsync(await ServiceJobRun.DropboxDestinationAsync(remote));
            await unitOfWork.SaveAsync();
        }).GetAwaiter().GetResult();
    }

    /// <summary>
    /// Names the job and picks its type (add) or keeps them (edit), takes the source and the
    /// destination, and on each page between does the given step once the page is ready.
    /// </summary>
    private static int RunWizard(string type, int? editJobId, params (Func<Control, bool> Ready, Action<Control> Act)[] pages)
    {
        var first = new WizardPagePb { Title = "Job", Description = "Job type" };
        first.Controls.Add(new UcJobFirst { Dock = DockStyle.Fill });
        var wizard = editJobId == null
            ? new JobWizardView(new List<WizardPagePb> { first }, "Add Job")
            : new JobWizardView(new List<WizardPagePb> { first }, "Edit Job", Task.Run(() => new JobRepository().GetByValueAsync(editJobId.Value)).GetAwaiter().GetResult()!);
        using var driver = new WizardDriver().Then(() => wizard.Visible, () =>
        {
            if (editJobId == null)
            {
                ((UcJobFirst)CurrentPage(wizard)).txtJobName.Text = "Backup";
                Descendants<RadioButtonPb>(CurrentPage(wizard)).Single(rb => rb.Name == "rb" + type).Checked = true;
            }
            PressNext(wizard);
        }).Then(() => Descendants<UcSourceCardView>(CurrentPage(wizard)).Any(), () =>
        {
            if (editJobId == null) Click(Descendants<UcSourceCardView>(CurrentPage(wizard)).Single().pnlMain);
            PressNext(wizard);
        });
        foreach (var (ready, act) in pages)
            driver.Then(() => ready(CurrentPage(wizard)), () =>
            {
                act(CurrentPage(wizard));
                PressNext(wizard);
            });
        driver.Then(() => Descendants<UcDestinationCardView>(CurrentPage(wizard)).Any(), () =>
        {
            if (editJobId == null) Click(Descendants<UcDestinationCardView>(CurrentPage(wizard)).Single().pnlMain);
            PressNext(wizard);
        }).Start();
        var presenter = new JobWizardPresenter(new JobRepository(), wizard,
            new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()), new DestinationRepository());

        Assert.Null(driver.Error);
        Assert.True(presenter.IsSaveDone, driver.StepsLeft + " steps left; " + string.Join("\n", driver.Messages));
        using var unitOfWork = new UnitOfWork();
        return unitOfWork.JobRepository.GetAsync(j => j.ParentJobId == null).GetAwaiter().GetResult().Single().JobId;
    }

    private static (Func<Control, bool>, Action<Control>) Pass<T>() => (page => page is T, _ => { });

    [Fact]
    public void Email_job_with_incremental_child_keeps_its_folders_and_schedules_when_edited()
    {
        using (var client = new ImapClient())
        {
            client.Connect("127.0.0.1", _dovecot.Port, SecureSocketOptions.None);
            client.Authenticate(DovecotServer.User, DovecotServer.Password);
            client.GetFolder(client.PersonalNamespaces[0]).Create("Archive", true);
            client.Disconnect(true);
        }
        Setup(new SourceDto { Name = "Mail", Type = "Email", Address = "127.0.0.1", Port = _dovecot.Port, Username = DovecotServer.User }, DovecotServer.Password);
        bool Loaded(Control page) => page is UcEmailSelectDirectory { treeListDirecotory.Nodes.Count: > 0 };
        DevExpress.XtraTreeList.Nodes.TreeListNode Folder(Control page, string name) =>
            ((UcEmailSelectDirectory)page).treeListDirecotory.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>().Single(n => (string)n.GetValue(1) == name);

        var jobId = RunWizard("Email", null,
            (Loaded, page => Folder(page, "INBOX").CheckState = CheckState.Checked),
            Pass<UcEmailPolicy>(),
            (page => page is UcEmailJobScheduling, page =>
            {
                var scheduling = (UcEmailJobScheduling)page;
                scheduling.ucJobBaseSchedulingFull.rbPbCoustomWeek.Checked = true;
                scheduling.ucJobBaseSchedulingFull.cbPbWed.Checked = true;
                scheduling.ucJobBaseSchedulingFull.npPbCoustomWeek.Value = 2;
                scheduling.chbIncremental.Checked = true;
                Assert.True(scheduling.sidePanelIncremantal.Visible);
                scheduling.ucJobBaseSchedulingInc.rbPbHourly.Checked = true;
                scheduling.npKeepForInc1.Value = 7;
            }));
        RunWizard("Email", jobId,
            (Loaded, page =>
            {
                Assert.Equal(CheckState.Checked, Folder(page, "INBOX").CheckState);
                Folder(page, "Archive").CheckState = CheckState.Checked;
            }),
            Pass<UcEmailPolicy>(),
            (page => page is UcEmailJobScheduling, page =>
            {
                var scheduling = (UcEmailJobScheduling)page;
                Assert.Equal((true, true, 2m, true, true, 7m), (scheduling.ucJobBaseSchedulingFull.rbPbCoustomWeek.Checked, scheduling.ucJobBaseSchedulingFull.cbPbWed.Checked,
                    scheduling.ucJobBaseSchedulingFull.npPbCoustomWeek.Value, scheduling.sidePanelIncremantal.Visible, scheduling.ucJobBaseSchedulingInc.rbPbHourly.Checked, scheduling.npKeepForInc1.Value));
                scheduling.npKeepForInc1.Value = 9;
            }));

        using var unitOfWork = new UnitOfWork();
        var policies = unitOfWork.JobRepository.GetAsync(null, null, "JobPolicy").GetAwaiter().GetResult().ToDictionary(j => j.ParentJobId == jobId, j => j.JobPolicy);
        Assert.Equal(("Custom", "Wednesday,", 2, "Archive།INBOX།"), (policies[false].Interval, policies[false].DaysOfWeek, policies[false].RepeatWeeks, policies[false].FoldersOfSource));
        Assert.Equal(("Hourly", 1, 9, "Archive།INBOX།"), (policies[true].Interval, policies[true].BackupType, policies[true].KeepForNumber, policies[true].FoldersOfSource));
        Environment.SetEnvironmentVariable(DropboxClient.RootVariable, null);
    }

    [Fact]
    public void Docker_job_through_the_agent_keeps_its_images_volumes_and_items_when_edited()
    {
        // The Docker agent on the Docker host answers the image and the volume lists.
        using var agent = new TestAgent(AgentSpecifications.DockerAgentPort, command => Encoding.UTF8.GetBytes(
            ((int)command["DockerCommandType"]! == 0 ? "[\"nginx:latest\",\"redis:7\"]" : "[\"data\",\"logs\"]") + "<EOF>"));
        Setup(new SourceDto { Name = "Docker host", Type = "Docker", Address = "127.0.0.1", DockerType = "Windows", IsConnectToRemoteDocker = true });
        bool Loaded(Control page) => page is UcDockerBackupItem items && Descendants<CheckedListBoxPb>(items).All(list => list.Items.Count == 2);
        CheckedListBoxPb List(Control page, string name) => Descendants<CheckedListBoxPb>(page).Single(list => list.Name == name);

        var jobId = RunWizard("Docker", null,
            (Loaded, page =>
            {
                List(page, "chblImage").SetItemChecked(1, true);
                List(page, "chblVolume").SetItemChecked(0, true);
                ((UcDockerBackupItem)page).chbDaemonFile.Checked = true;
            }), Pass<UcDockerPolicy>(), Pass<UcDockerScheduling>());
        RunWizard("Docker", jobId,
            (Loaded, page =>
            {
                Assert.Equal((true, true, true), (List(page, "chblImage").GetItemChecked(1), List(page, "chblVolume").GetItemChecked(0), ((UcDockerBackupItem)page).chbDaemonFile.Checked));
                List(page, "chblVolume").SetItemChecked(1, true);
            }), Pass<UcDockerPolicy>(), Pass<UcDockerScheduling>());

        using var unitOfWork = new UnitOfWork();
        var policy = unitOfWork.JobRepository.GetAsync(j => j.JobId == jobId, null, "JobPolicy").GetAwaiter().GetResult().Single().JobPolicy;
        Assert.Equal(("redis:7", "data།logs", true), (policy.ImageOfDocker, policy.VolumeOfDocker, policy.IsBackupDockerDaemon));
        Environment.SetEnvironmentVariable(DropboxClient.RootVariable, null);
    }

    [Fact]
    public void PbAgent_job_keeps_its_folders_when_edited()
    {
        // The agent on the Windows client answers its partition and, for C:\, two folders.
        JArray Folders(params string[] names) => new(names.Select(n => new JObject { ["Name"] = n, ["FullName"] = @"C:\" + n }));
        using var agent = new TestAgent(AgentSpecifications.FileAgentPort, command => Encoding.UTF8.GetBytes(
            ((int)command["FileCommandType"]! == 0 ? new JArray(new JObject { ["Name"] = @"C:\" }) : (string?)command["GetDirectoryPath"] == @"C:\" ? Folders("Data", "Temp") : Folders()) + "<EOF>"));
        Setup(new SourceDto { Name = "Office PC", Type = "PbAgent", Address = "127.0.0.1" });
        TreeListNode? Folder(Control page, string path) => Descendants<TreeList>(page).Single(t => t.Name == "treeListFileResource").Nodes.Cast<TreeListNode>()
            .SelectMany(n => n.Nodes.Cast<TreeListNode>()).SingleOrDefault(n => (string?)n.GetValue(1) == path);
        bool Loaded(Control page) => page.Name == "UcPbAgentSelectDirectory" && Folder(page, @"C:\Temp") != null;

        var jobId = RunWizard("PbAgent", null, (Loaded, page => Folder(page, @"C:\Data")!.CheckState = CheckState.Checked),
            Pass<UcInsertFileType>(), Pass<UcJobPolicy>(), Pass<UcJobScheduling>());
        RunWizard("PbAgent", jobId, (Loaded, page =>
            {
                Assert.Equal(CheckState.Checked, Folder(page, @"C:\Data")!.CheckState);
                Folder(page, @"C:\Temp")!.CheckState = CheckState.Checked;
            }), Pass<UcInsertFileType>(), Pass<UcJobPolicy>(), Pass<UcJobScheduling>());

        using var unitOfWork = new UnitOfWork();
        Assert.Equal(@"C:\Data།C:\Temp།", unitOfWork.JobRepository.GetAsync(j => j.JobId == jobId, null, "JobPolicy").GetAwaiter().GetResult().Single().JobPolicy.FoldersOfSource);
        Environment.SetEnvironmentVariable(DropboxClient.RootVariable, null);
    }
}
