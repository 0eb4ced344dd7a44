using System.Drawing;
using System.Reflection;
using Dropbox.Api;
using System.Security.Claims;
using System.Text;
using UnitOfWork = EltaZa.DataAccessLayer.Repositories.UnitOfWork;
using EltaZa.Domain.Destinations;
using EltaZa.Domain.Emails;
using EltaZa.Domain.Jobs;
using EltaZa.Domain.Sources;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FubarDev.FtpServer;
using FubarDev.FtpServer.AccountManagement;
using FubarDev.FtpServer.FileSystem.DotNet;
using Microsoft.Extensions.DependencyInjection;
using MideVio.Models.AccountInfo;
using MideVio.Models.BackupRestore;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.Destination;
using MideVio.Models.DTO.Destination;
using MideVio.Models.InstallAgent;
using MideVio.Models.Job;
using MideVio.Models.Job.Email;
using MideVio.Models.Restore;
using MideVio.Presenters;
using MideVio.Presenters.Common;
using MideVio.Repository;
using MideVio.Views.AccountInfo;
using MideVio.Views.Destination;
using MideVio.Views.BackupRestore;
using MideVio.Views.JobDetails;
using MideVio.Models.Main;
using MideVio.Views.Agent;
using MideVio.Views.InstallAgent;
using MideVio.Views.JobWizard;
using MideVio.Views.Restore;
using MideVio.Views.SendLogToEmail;
using MideVio.Views.SourceWizard;
using MideVio.Views.UserControls.Job;
using MideVio.Views.UserControls.Job.File;
using MideVio.Views.UserControls.Source;
using MideVio.Views.UserControls.Source.NetworkFileShare;
using MideVio.Views.UserControls.Source.Agent;
using MideVio.Views.UserControls.Source.Database;
using MideVio.Views.UserControls.Source.Device;
using MideVio.Views.Source;
using MideVio.Models.DTO.Source;
using MikroTikRouter;
using PB_Components;
using SelbeRio.Common;
using Xunit;
using static SyvoLor.Tests.WizardDriver;

namespace SyvoLor.Tests;

/// <summary>
/// The screens these views add, opened as the app opens them and driven as a user would, each
/// against a fresh PBDB.db. The run is synchronous: the screen's message loop runs on the test
/// thread.
/// </summary>
[Collection("PBDB")]
public class ViewTests
{
    [Fact]
    public void Source_wizard_adds_a_network_share_source_with_its_password_encrypted()
    {
        Task.Run(TestDatabase.CreateFreshAsync).GetAwaiter().GetResult();
        TestDatabase.LoadBackupKeys();
        var page = new WizardPagePb { Title = "Add Source", Description = "Source type" };
        page.Controls.Add(new UcSourceFirst { Dock = DockStyle.Fill });
        var wizard = new SourceWizardView(new List<WizardPagePb> { page }, "Add Source");

        using var driver = new WizardDriver()
            .Then(() => wizard.Visible, () =>
            {
                var first = (UcSourceFirst)CurrentPage(wizard);
                first.txtName.Text = "Shares";
                first.cmbType.Text = "NetworkFileShare";
                PressNext(wizard);
            })
            .Then(() => CurrentPage(wizard) is UcSourceNetworkFileShare, () =>
            {
                var share = (UcSourceNetworkFileShare)CurrentPage(wizard);
                share.txtAddress.Text = @"\\127.0.0.1\backup";
                share.txtUsername.Text = "backup";
                share.ucPassword.txtPassword.Text = "S3cret!";
                PressNext(wizard);
            })
            .Then(() => CurrentPage(wizard) is UcSourceDescription, () =>
            {
                ((UcSourceDescription)CurrentPage(wizard)).txtDescription.Text = "File server";
                PressNext(wizard);
            })
            .Start();
        var presenter = new SourceWizardPresenter(new SourceRepository(), wizard);

        Assert.Null(driver.Error);
        Assert.True(presenter.IsSaveDone, driver.StepsLeft + " steps left; " + string.Join("\n", driver.Messages));
        var source = Task.Run(() => new SourceRepository().GetAllAsync()).GetAwaiter().GetResult().Single();
        Assert.Equal(("Shares", "NetworkFileShare", @"\\127.0.0.1\backup", "File server"),
            (source.Name, source.Type, source.Address, source.Description));
        var stored = Task.Run(() => new SourceRepository().GetByValueAsync(source.SourceId)).GetAwaiter().GetResult();
        Assert.Equal("backup", stored.Username);
        Assert.NotEqual("S3cret!", stored.Password);
        Assert.Equal("S3cret!", Task.Run(stored.GetPassword).GetAwaiter().GetResult());
    }

    /// <summary>
    /// A user who went as far as the MsSql instances, then back to the first page and chose
    /// PbAgent, gets the PbAgent source, not the instance record built on the way.
    /// </summary>
    [Fact]
    public void Source_wizard_saves_the_type_chosen_after_going_back_from_the_MsSql_instances()
    {
        Task.Run(TestDatabase.CreateFreshAsync).GetAwaiter().GetResult();
        TestDatabase.LoadBackupKeys();
        var page = new WizardPagePb { Title = "Add Source", Description = "Source type" };
        page.Controls.Add(new UcSourceFirst { Dock = DockStyle.Fill });
        var wizard = new SourceWizardView(new List<WizardPagePb> { page }, "Add Source");
        void Back() => Descendants<ButtonPb>(wizard).Single(b => b.Text == "Back").PerformClick();
        UcSourceMsSqlDatabaseSelectInstances Sql() => (UcSourceMsSqlDatabaseSelectInstances)CurrentPage(wizard);
        using var driver = new WizardDriver()
            .Then(() => wizard.Visible, () =>
            {
                var first = (UcSourceFirst)CurrentPage(wizard);
                first.txtName.Text = "Office";
                first.cmbType.Text = "MsSqlDatabase";
                PressNext(wizard);
            })
            .Then(() => CurrentPage(wizard) is UcSourceMsSqlDatabaseSelectInstances, () =>
            {
                Sql().txtServerAddress.Text = "127.0.0.1";
                Descendants<ButtonPb>(Sql()).Single(b => b.Text == "Add New").PerformClick();
            })
            .Then(() => Sql().Cards.Count == 1, () =>
            {
                Click(Sql().Cards[0].pnlMain);
                PressNext(wizard);
            })
            .Then(() => CurrentPage(wizard) is UcSourceDescription, Back)
            .Then(() => CurrentPage(wizard) is UcSourceMsSqlDatabaseSelectInstances, Back)
            .Then(() => CurrentPage(wizard) is UcSourceFirst, () =>
            {
                ((UcSourceFirst)CurrentPage(wizard)).cmbType.Text = "PbAgent";
                PressNext(wizard);
            })
            .Then(() => CurrentPage(wizard) is UcSourceAgent, () =>
            {
                ((UcSourceAgent)CurrentPage(wizard)).txtAddress.Text = "127.0.0.1";
                PressNext(wizard);
            })
            .Then(() => CurrentPage(wizard) is UcSourceDescription, () => PressNext(wizard))
            .Start();
        var presenter = new SourceWizardPresenter(new SourceRepository(), wizard);

        Assert.True(presenter.IsSaveDone, driver.StepsLeft + " steps left; " + string.Join("\n", driver.Messages));
        var source = Task.Run(() => new SourceRepository().GetAllAsync()).GetAwaiter().GetResult().Single();
        Assert.Equal(("Office", "PbAgent", "127.0.0.1"), (source.Name, source.Type, source.Address));
    }

    /// <summary>
    /// The Source screen's Edit opens a MikroTik source with its saved values, its Test Connection
    /// reaches the router stand-in, and a changed user is saved.
    /// </summary>
    [Fact]
    public void Source_screen_edits_a_MikroTik_source_with_its_saved_values()
    {
        Task.Run(TestDatabase.CreateFreshAsync).GetAwaiter().GetResult();
        TestDatabase.LoadBackupKeys();
        var saved = new SourceDto { Name = "Edge", Type = "Device", Brand = "MikroTik", Protocol = "ApiMikroTik", Address = "127.0.0.1", Username = "admin" };
        Task.Run(async () => { await saved.SetPassword("router-pass"); await new SourceRepository().AddAsync(saved); }).GetAwaiter().GetResult();
        using var router = new RouterStandIn("admin", "router-pass", "", TestPorts.Free());
        var view = SourceView.GetInstance(null!);
        var grid = (GridView)Descendants<GridControl>(view).Single().MainView;
        SourceWizardView? Wizard() => Application.OpenForms.OfType<SourceWizardView>().FirstOrDefault();
        UcSourceDevice? device = null;
        string? shown = null;
        var id = 0;
        var driver = new WizardDriver()
            .Then(() => grid.GetRowCellValue(0, "SourceId") != null, () =>
            {
                view.SelectedSourceId = id = (int)grid.GetRowCellValue(0, "SourceId");
                ((ToolStripMenuItem)typeof(SourceView).GetField("cmsItemEdit", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(view)!).PerformClick();
            })
            .Then(() => Wizard()?.Visible == true, () => PressNext(Wizard()!))
            .Then(() => CurrentPage(Wizard()!) is UcSourceDevice, () =>
            {
                device = (UcSourceDevice)CurrentPage(Wizard()!);
                shown = string.Join(" ", device.txtAddress.Text, device.cmbBrand.Text, device.cmbProtocol.Text, device.txtUsername.Text, device.ucPassword.txtPassword.Text);
                device.btnTestDeviceConnection.PerformClick();
            })
            .Then(() => device!.btnTestDeviceConnection.Enabled, () =>
            {
                Assert.True(Descendants<PanelPb>(device!).Single(p => p.Name == "pnlConnectionIsSuccessfully").Visible);
                device!.txtUsername.Text = "backup";
                PressNext(Wizard()!);
            })
            .Then(() => CurrentPage(Wizard()!) is UcSourceDescription, () => PressNext(Wizard()!))
            .Start();
        new SourcePresenter(view, new SourceRepository());
        var deadline = DateTime.Now.AddSeconds(60);
        while ((driver.StepsLeft > 0 || Wizard() != null) && driver.Error == null && DateTime.Now < deadline)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }

        driver.Dispose();
        view.Close();
        Assert.Null(driver.Error);
        Assert.Equal("127.0.0.1 MikroTik ApiMikroTik admin router-pass", shown);
        Assert.Contains("SyvoLor Desktop: Source updated successfully!", driver.Messages);
        var stored = Task.Run(() => new SourceRepository().GetByValueAsync(id)).GetAwaiter().GetResult();
        Assert.Equal(("backup", "MikroTik", "ApiMikroTik"), (stored.Username, stored.Brand, stored.Protocol));
    }

    /// <summary>
    /// An FTP storage on 127.0.0.1 serving the folder, started; anonymous logins unless a login
    /// is given.
    /// </summary>
    private static ServiceProvider StartFtpStorage(string rootPath, int port, IMembershipProvider? login)
    {
        var services = new ServiceCollection();
        services.Configure<DotNetFileSystemOptions>(opt => opt.RootPath = rootPath);
        services.Configure<FtpServerOptions>(opt =>
        {
            opt.ServerAddress = "127.0.0.1";
            opt.Port = port;
        });
        services.AddFtpServer(builder => (login == null ? builder.EnableAnonymousAuthentication() : builder).UseDotNetFileSystem());
        if (login != null)
            services.AddSingleton(login);
        var provider = services.BuildServiceProvider();
        provider.GetRequiredService<IFtpServerHost>().StartAsync(CancellationToken.None).GetAwaiter().GetResult();
        return provider;
    }

    [Fact]
    public void Job_wizard_creates_a_daily_file_backup_job_to_the_chosen_destination()
    {
        // The FTP storage (WeldetorCloud) the wizard checks for an existing job folder.
        var remote = Path.Combine(Path.GetTempPath(), "jw-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(remote);
        var port = TestPorts.Free();
        using var provider = StartFtpStorage(remote, port, null);
        var ftpHost = provider.GetRequiredService<IFtpServerHost>();

        Task.Run(TestDatabase.CreateFreshAsync).GetAwaiter().GetResult();
        var destinationId = Guid.NewGuid().ToString();
        int sourceId;
        using (var unitOfWork = new UnitOfWork())
        {
            var source = new Source { Name = "Documents", Type = "File", Address = "/" };
            unitOfWork.SourceRepository.InsertAsync(source).GetAwaiter().GetResult();
            unitOfWork.DestinationRepository.InsertAsync(new Destination
            {
                DestinationId = destinationId, Name = "Store", Type = "WeldetorCloud", Selectable = true,
                Address = "127.0.0.1:" + port, Username = "anonymous", Password = "backup@example.org",
                FileStorageRootPath = "/Backups"
            }).GetAwaiter().GetResult();
            unitOfWork.SaveAsync().GetAwaiter().GetResult();
            sourceId = source.SourceId;
        }

        var page = new WizardPagePb { Title = "Add Job", Description = "Job type" };
        page.Controls.Add(new UcJobFirst { Dock = DockStyle.Fill });
        var wizard = new JobWizardView(new List<WizardPagePb> { page }, "Add Job");

        using var driver = new WizardDriver()
            .Then(() => wizard.Visible, () =>
            {
                var first = (UcJobFirst)CurrentPage(wizard);
                first.txtJobName.Text = "Nightly";
                first.rbFile.Checked = true;
                PressNext(wizard);
            })
            .Then(() => Descendants<UcSourceCardView>(CurrentPage(wizard)).Any(), () =>
            {
                Click(Descendants<UcSourceCardView>(CurrentPage(wizard)).Single().pnlMain);
                PressNext(wizard);
            })
            .Then(() => CurrentPage(wizard) is UcFileSelectDirectory { treeListDirecotory.Nodes.Count: > 0 }, () =>
            {
                ((UcFileSelectDirectory)CurrentPage(wizard)).treeListDirecotory.Nodes[0].CheckState = CheckState.Checked;
                PressNext(wizard);
            })
            .Then(() => CurrentPage(wizard) is UcInsertFileType, () => PressNext(wizard))
            .Then(() => CurrentPage(wizard) is UcJobPolicy, () =>
            {
                ((UcJobPolicy)CurrentPage(wizard)).chbBackupObjectsModifiedSince.Checked = true;
                ((UcJobPolicy)CurrentPage(wizard)).dpBackupObjectsModifiedSince.Value = new DateTime(2024, 3, 5);
                PressNext(wizard);
            })
            .Then(() => CurrentPage(wizard) is UcJobScheduling, () =>
            {
                ((UcJobScheduling)CurrentPage(wizard)).tpTimeOfJobsExecutions.Value = DateTime.Today.AddHours(2).AddMinutes(30);
                PressNext(wizard);
            })
            .Then(() => Descendants<UcDestinationCardView>(CurrentPage(wizard)).Any(), () =>
            {
                Click(Descendants<UcDestinationCardView>(CurrentPage(wizard)).Single().pnlMain);
                PressNext(wizard);
            })
            .Start();
        driver.Describe = () => CurrentPage(wizard).GetType().Name + " / " + wizard.ErrorMessage + " / " +
                                (CurrentPage(wizard) is UcFileSelectDirectory d ? d.treeListDirecotory.Nodes.Count.ToString() : "");
        var presenter = new JobWizardPresenter(new JobRepository(), wizard,
            new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()), new DestinationRepository());
        ftpHost.StopAsync(CancellationToken.None).GetAwaiter().GetResult();
        Directory.Delete(remote, true);

        Assert.Null(driver.Error);
        Assert.True(presenter.IsSaveDone, driver.StepsLeft + " steps left; " + string.Join("\n", driver.Messages));
        int jobId;
        using (var unitOfWork = new UnitOfWork())
        {
            var job = unitOfWork.JobRepository.GetAsync(j => j.JobName == "Nightly", null, "JobPolicy").GetAwaiter().GetResult().Single();
            Assert.Equal(sourceId, job.SourceId);
            Assert.Equal(("Daily", "02:30", "/།", 0), (job.JobPolicy.Interval, job.JobPolicy.TimeOfNextExecutionJob,
                job.JobPolicy.FoldersOfSource, job.JobPolicy.BackupType));
            Assert.Single(unitOfWork.JobDestinationRepository.GetAsync(d => d.JobId == job.JobId && d.DestinationId == destinationId)
                .GetAwaiter().GetResult());
            jobId = job.JobId;
        }

        // The job opened for edit as the job screen opens it: the saved folder comes ticked and a
        // second folder is ticked beside it.
        driver.Dispose();
        page = new WizardPagePb { Title = "Edit Job", Description = "Job type" };
        page.Controls.Add(new UcJobFirst { Dock = DockStyle.Fill });
        wizard = new JobWizardView(new List<WizardPagePb> { page }, "Edit Job",
            Task.Run(() => new JobRepository().GetByValueAsync(jobId)).GetAwaiter().GetResult());
        string? added = null;
        using var editDriver = new WizardDriver()
            .Then(() => wizard.Visible, () => PressNext(wizard))
            .Then(() => Descendants<UcSourceCardView>(CurrentPage(wizard)).Any(), () => PressNext(wizard))
            .Then(() => CurrentPage(wizard) is UcFileSelectDirectory { treeListDirecotory.Nodes.Count: > 0 }, () =>
            {
                var folder = ((UcFileSelectDirectory)CurrentPage(wizard)).treeListDirecotory.Nodes[0].Nodes[0];
                folder.CheckState = CheckState.Checked;
                added = (string)folder.GetValue(1);
                PressNext(wizard);
            })
            .Then(() => CurrentPage(wizard) is UcInsertFileType, () => PressNext(wizard))
            .Then(() => CurrentPage(wizard) is UcJobPolicy, () => PressNext(wizard))
            .Then(() => CurrentPage(wizard) is UcJobScheduling, () => PressNext(wizard))
            .Then(() => Descendants<UcDestinationCardView>(CurrentPage(wizard)).Any(), () => PressNext(wizard))
            .Start();
        presenter = new JobWizardPresenter(new JobRepository(), wizard,
            new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()), new DestinationRepository());

        Assert.Null(editDriver.Error);
        Assert.True(presenter.IsSaveDone, editDriver.StepsLeft + " steps left; " + string.Join("\n", editDriver.Messages));
        using (var unitOfWork = new UnitOfWork())
        {
            var policy = unitOfWork.JobRepository.GetAsync(j => j.JobId == jobId, null, "JobPolicy").GetAwaiter().GetResult().Single().JobPolicy;
            // The "modified since" filter set at creation is kept through the edit.
            Assert.Equal(("/།" + added + "།", "2024-03-05"), (policy.FoldersOfSource, policy.FileBackupObjectsModifiedSince));
        }
    }

    [Fact]
    public void Destinations_screen_shows_the_calculated_free_space_in_the_destination_row()
    {
        // The Dropbox stand-in's account is a local folder holding 3 MiB.
        var root = Path.Combine(Path.GetTempPath(), "fs-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(root);
        File.WriteAllBytes(Path.Combine(root, "a.bin"), new byte[3 * 1024 * 1024]);
        Environment.SetEnvironmentVariable(DropboxClient.RootVariable, root);
        Task.Run(TestDatabase.CreateFreshAsync).GetAwaiter().GetResult();
        TestDatabase.LoadBackupKeys();
        var destinationId = Guid.NewGuid().ToString();
        using (var unitOfWork = new UnitOfWork())
        {
            // A 100 MB storage, its upload limit stored as login stores it.
            unitOfWork.DestinationRepository.InsertAsync(new Destination
            {
                DestinationId = destinationId, Name = "Box", Type = "Dropbox", Selectable = true,
                AccessToken = "access-token", RefreshToken = "refresh-token", FileStorageRootPath = "/Backups",
                MaximumUploadSpace = Task.Run(() => TestDatabase.EncryptAsync("100")).GetAwaiter().GetResult()
            }).GetAwaiter().GetResult();
            unitOfWork.SaveAsync().GetAwaiter().GetResult();
        }

        // As MainView's handler opens it behind the subscription gate; the user picks the row's
        // Calculate Free Space.
        var view = DestinationView.GetInstance(null!);
        var grid = (GridView)Descendants<GridControl>(view).Single().MainView;
        var calculate = (ToolStripMenuItem)typeof(DestinationView)
            .GetField("cmsItemCalculateFreeSpace", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(view)!;
        using var driver = new WizardDriver()
            .Then(() => grid.GetRowCellValue(0, "DestinationId") != null, () =>
            {
                view.SelectedDestinationId = destinationId;
                calculate.PerformClick();
            })
            .Start();
        new DestinationPresenter(view, new DestinationModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()),
            new DestinationRepository());
        var deadline = DateTime.Now.AddSeconds(60);
        while (grid.GetRowCellValue(0, "FreeSpace") is null or "No Calculate" or "Updating..." && DateTime.Now < deadline)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }

        var shown = grid.GetRowCellValue(0, "FreeSpace");
        view.Close();
        Environment.SetEnvironmentVariable(DropboxClient.RootVariable, null);
        Directory.Delete(root, true);
        Assert.Equal("97 MB", shown);
    }

    /// <summary>
    /// Job details as the Job screen's Details item opens it, for a File job the service ran to the
    /// Dropbox stand-in: the run's date is listed, the chart counts its files by status, and a click
    /// on the slice lists the files.
    /// </summary>
    [Fact]
    public void Job_details_chart_and_rows_show_the_files_of_the_run()
    {
        var folder = Path.Combine(Path.GetTempPath(), "jd-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(folder, "remote"));
        File.WriteAllText(Path.Combine(folder, "a.txt"), "alpha");
        File.WriteAllText(Path.Combine(folder, "b.txt"), "bet");
        Task.Run(TestDatabase.CreateFreshAsync).GetAwaiter().GetResult();
        TestDatabase.LoadBackupKeys();
        var jobId = Task.Run(async () =>
        {
            var id = await ServiceJobRun.InsertJobAsync(
                new Source { Name = "Documents", Type = "File", Address = folder },
                await ServiceJobRun.DropboxDestinationAsync(Path.Combine(folder, "remote")),
                new JobPolicy { Interval = "Daily", FoldersOfSource = folder, StateFileFromFolder = 1, FileTypes = "txt", SkipFolders = "", KeepForNumber = 3, KeepForRule = "Day" },
                "Documents");
            await ServiceJobRun.RunAsync(id);
            return id;
        }).GetAwaiter().GetResult();

        var view = new JobDetailsView();
        var chart = Descendants<ChartControl>(view).Single();
        var grid = (GridView)Descendants<GridControl>(view).Single().MainView;
        var slice = Point.Empty;
        using var driver = new WizardDriver()
            .Then(() => (slice = Enumerable.Range(0, chart.Width * chart.Height).Select(i => new Point(i % chart.Width, i / chart.Width))
                .FirstOrDefault(p => chart.CalcHitInfo(p).InSeriesPoint)) != Point.Empty, () =>
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)!
                    .Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, slice.X, slice.Y, 0) }))
            .Then(() => grid.GetRowCellValue(0, "RemoteFileName") != null, view.Close)
            .Start();
        new JobDetailsPresenter(view, new JobLogRepository(), new JobRepository(), jobId);
        Environment.SetEnvironmentVariable(DropboxClient.RootVariable, null);
        Directory.Delete(folder, true);

        Assert.Single(view.DatesList!);
        var point = Assert.Single(chart.Series[0].Points);
        Assert.Equal(("Success", 2d, "8 B"), (point.Argument, point.Values[0], (string)point.Tag));
        Assert.Equal(new[] { "a.txt 5 B", "b.txt 3 B" }, Enumerable.Range(0, 2)
            .Select(row => grid.GetRowCellValue(row, "RemoteFileName") + " " + grid.GetRowCellValue(row, "FileSizeStr")).OrderBy(row => row));
    }

    [Fact]
    public void Log_email_screen_saves_the_ticks_changed_in_its_grid()
    {
        Task.Run(TestDatabase.CreateFreshAsync).GetAwaiter().GetResult();
        using (var unitOfWork = new UnitOfWork())
        {
            unitOfWork.EmailPermissionRepository.InsertAsync(new EmailPermission
                { AddressEmail = "ops@example.org", IsActiveEmail = true, IsSendWarningMsg = true }).GetAwaiter().GetResult();
            unitOfWork.SaveAsync().GetAwaiter().GetResult();
        }

        // The screen is an MDI child of the main window; it opens the same way without one.
        var view = SendLogToEmailView.GetInstance(null!);
        var grid = (GridView)Descendants<GridControl>(view).Single().MainView;
        using var driver = new WizardDriver()
            .Then(() => grid.GetRowCellValue(0, "Email") != null, () =>
            {
                grid.SetRowCellValue(0, "Error", true);
                Descendants<ButtonPb>(view).Single(b => b.Text == "Save").PerformClick();
            })
            .Start();
        new SendLogToEmailPresenter(view, new SettingRepository());
        var deadline = DateTime.Now.AddSeconds(60);
        while (driver.Messages.Count == 0 && DateTime.Now < deadline)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }

        view.Close();
        Assert.Contains("Email Permission List has been updated successful.", string.Join("\n", driver.Messages));
        using (var unitOfWork = new UnitOfWork())
        {
            var stored = unitOfWork.EmailPermissionRepository.GetAsync().GetAwaiter().GetResult().Single();
            Assert.Equal((true, true, false, true), (stored.IsSendErrorMsg, stored.IsSendWarningMsg, stored.IsSendInformationMsg, stored.IsActiveEmail));
        }
    }

    /// <summary>
    /// The profile menu's Account Info, opened behind the backup-service gate as MainView opens it:
    /// the storage as the login stored it (its upload limit, in MB, encrypted with the backup key
    /// pair) shows its address, user and limit.
    /// </summary>
    [Fact]
    public void Account_info_shows_the_storage_the_login_stored()
    {
        Task.Run(TestDatabase.CreateFreshAsync).GetAwaiter().GetResult();
        TestDatabase.LoadBackupKeys();
        var storage = new AddDestinationDto
        {
            Id = Guid.NewGuid(), Name = "store", Type = "WeldetorCloud", Address = "127.0.0.1",
            Username = "store", Password = "S3cret!", FileStorageRootPath = "/Store", Selectable = true
        };
        Task.Run(async () =>
        {
            await storage.SetMaximumUploadSpace("2048");
            await new DestinationRepository().AddDestinationsAsync([storage]);
        }).GetAwaiter().GetResult();

        var view = AccountInfoView.GetInstance(null!);
        new AccountInfoPresenter(view, new AccountInfoModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()), new SettingRepository(), new DestinationRepository());
        string Shown(string name) => Descendants<LabelPb>(view).Single(l => l.Name == name).Text;
        var deadline = DateTime.Now.AddSeconds(30);
        while (Shown("lblUploadLimitation") == string.Empty && DateTime.Now < deadline)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }

        var shown = (Shown("lblServerAddress"), Shown("lblUsername"), Shown("lblUploadLimitation"));
        view.Close();
        Assert.Equal(("127.0.0.1", "store", "2 GB"), shown);
    }

    /// <summary>
    /// The FTP storage's login: the destination's user with the "_PB" suffix the app database's
    /// backup and restore log in with.
    /// </summary>
    private sealed class StorageLogin : IMembershipProvider
    {
        public Task<MemberValidationResult> ValidateUserAsync(string username, string password) =>
            Task.FromResult(username == "store_PB" && password == "S3cret!"
                ? new MemberValidationResult(MemberValidationStatus.AuthenticatedUser, new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, username) }, "ftp")))
                : new MemberValidationResult(MemberValidationStatus.InvalidLogin));
    }

    /// <summary>
    /// The screen MainView opens behind the backup-service gate. The presenter reads the FTP storage
    /// (the WeldetorCloud destination that a service load stores, its upload limit encrypted with the
    /// backup key pair) and asks the API for the used space, which the stand-in refuses and the code
    /// counts as none.
    /// </summary>
    [Fact]
    public void App_database_backup_then_restore_brings_back_the_file_backed_up()
    {
        var root = Path.Combine(Path.GetTempPath(), "br-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(root, "restore"));
        var port = TestPorts.Free();
        using var provider = StartFtpStorage(Path.Combine(root, "remote"), port, new StorageLogin());
        var ftpHost = provider.GetRequiredService<IFtpServerHost>();
        using var api = new ApiStandIn();

        Task.Run(TestDatabase.CreateFreshAsync).GetAwaiter().GetResult();
        TestDatabase.LoadBackupKeys();
        var storage = new AddDestinationDto
        {
            Id = Guid.NewGuid(), Name = "store", Type = "WeldetorCloud", Address = "127.0.0.1:" + port,
            Username = "store", Password = "S3cret!", FileStorageRootPath = "/Store", Selectable = true
        };
        Task.Run(async () =>
        {
            await storage.SetMaximumUploadSpace("100");
            await new DestinationRepository().AddDestinationsAsync([storage]);
        }).GetAwaiter().GetResult();
        UtilsDesktopApp.ClientPhoneNumber = "09120000000";

        var view = BackupRestoreView.GetInstance(null!);
        using var driver = new WizardDriver();
        driver.Then(() => view.Visible, () => Descendants<ButtonPb>(view).Single(b => b.Text == "Backup App Databse").PerformClick())
            .Then(() => driver.Messages.Count == 1, () =>
            {
                view.DatabaseChosenPath = Path.Combine(root, "restore");
                Descendants<ButtonPb>(view).Single(b => b.Text == "Restore").PerformClick();
            })
            .Start();
        new BackupRestorePresenter(view, new BackupRestoreModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()), new DestinationRepository());
        var deadline = DateTime.Now.AddSeconds(60);
        while (driver.Messages.Count < 2 && DateTime.Now < deadline)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }

        view.Close();
        ftpHost.StopAsync(CancellationToken.None).GetAwaiter().GetResult();
        UtilsDesktopApp.ClientPhoneNumber = string.Empty;
        var backedUp = File.ReadAllBytes(Path.Combine(root, "remote", "Store", "App Database File", "09120000000", "PBDB.db"));
        var restored = File.ReadAllBytes(Path.Combine(root, "restore", "PBDB.db"));
        Directory.Delete(root, true);

        Assert.Equal(new[] { "SyvoLor Desktop: App database file backup successfully", "SyvoLor Desktop: App database file restored successfully" }, driver.Messages);
        Assert.Equal(backedUp, restored);
    }

    /// <summary>
    /// A file job with a subfolder backed up twice to the Dropbox stand-in as the service runs it,
    /// then the job screen's Restore: the older run's folder ticked, Yes, a save folder, Restore.
    /// </summary>
    [Fact]
    public void Restore_screen_brings_back_the_older_of_two_file_backups()
    {
        var root = Path.Combine(Path.GetTempPath(), "rs-" + Guid.NewGuid().ToString("N"));
        var source = Path.Combine(root, "source");
        Directory.CreateDirectory(Path.Combine(source, "sub"));
        File.WriteAllText(Path.Combine(source, "a.txt"), "old");
        File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "beta");
        Task.Run(TestDatabase.CreateFreshAsync).GetAwaiter().GetResult();
        TestDatabase.LoadBackupKeys();
        var jobId = Task.Run(async () => await ServiceJobRun.InsertJobAsync(new Source { Name = "Documents", Type = "File", Address = source },
            await ServiceJobRun.DropboxDestinationAsync(Path.Combine(root, "account")),
            new JobPolicy { Interval = "Daily", FoldersOfSource = source, StateFileFromFolder = 1, FileTypes = "txt", SkipFolders = "", KeepForNumber = 3, KeepForRule = "Day" },
            "Docs")).GetAwaiter().GetResult();
        Task.Run(() => ServiceJobRun.RunAsync(jobId)).GetAwaiter().GetResult();
        Thread.Sleep(1100);
        File.WriteAllText(Path.Combine(source, "a.txt"), "new");
        Task.Run(() => ServiceJobRun.RunAsync(jobId)).GetAwaiter().GetResult();

        var view = new RestoreView();
        var tree = (TreeView)view.treeListDirecotory;
        string? olderRun = null;
        using var driver = new WizardDriver { AnswerYes = true };
        driver.Then(() => view.Visible && tree.Nodes.Count == 2, () =>
            {
                // As LoadJobData sets it from a Service row with no key made (none is stored here).
                view.PublicKey = string.Empty;
                olderRun = (string)view.treeListDirecotory.Nodes[1].GetValue(1);
                tree.Nodes[1].ExpandAll();
                tree.Nodes[1].Checked = true;
                view.BeginInvoke(new Action(() => Descendants<ButtonPb>(view).Single(b => b.Text == "Restore").PerformClick()));
            })
            .Then(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "DialogForm"), () =>
            {
                var dialogForm = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "DialogForm");
                ((FolderBrowserDialog)dialogForm.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(dialogForm)!).SelectedPath = Path.Combine(root, "restore");
                Descendants<Button>(dialogForm).Single(b => b.Text == "OK").PerformClick();
            })
            .Then(() => driver.Messages.Count == 2, view.Close)
            .Start();
        Directory.CreateDirectory(Path.Combine(root, "restore"));
        Activator.CreateInstance(typeof(RestoreView).Assembly.GetType("MideVio.Presenters.RestorePresenter")!, view, new RestoreModel(), new JobLogRepository(),
            new JobRepository(), new SettingRepository(), new EmailJob(), new DestinationRepository(), jobId);
        Environment.SetEnvironmentVariable(DropboxClient.RootVariable, null);
        var restored = Path.Combine(root, "restore", "Docs", olderRun!.Split('/').Last()) + source;
        var files = Directory.GetFiles(Path.Combine(root, "restore"), "*", SearchOption.AllDirectories)
            .Select(f => (f.Replace(restored, ""), File.ReadAllText(f))).OrderBy(f => f.Item1).ToList();
        Directory.Delete(root, true);

        Assert.Null(driver.Error);
        Assert.Equal("SyvoLor Desktop: Files restored successfully", driver.Messages.Last());
        Assert.Equal(new[] { ("/a.txt", "old"), ("/sub/b.txt", "beta") }, files);
    }

    [Fact]
    public void Install_agent_records_the_running_agent_and_the_agent_screen_shows_it_connected()
    {
        Task.Run(TestDatabase.CreateFreshAsync).GetAwaiter().GetResult();
        using var agent = new TestAgent(AgentSpecifications.MainHealthCheck, _ => Encoding.UTF8.GetBytes(
            "{\"Model\":{\"PcName\":\"OFFICE-PC\",\"Version\":\"3.0\",\"InstalledAgentType\":0},\"Message\":\"Service is running\"}"));
        var install = new InstallAgentView();
        using (new WizardDriver().Then(() => install.Visible, () =>
               {
                   install.Username = "admin";
                   install.Password = "secret";
                   Descendants<ButtonPb>(install).Single(b => b.Text == "Install Agent").PerformClick();
               }).Start())
        {
            // As the PbAgent source page opens it for the address typed there.
            new InstallAgentPresenter(install, new InstallAgentModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()),
                new JobModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()),
                new MainModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()), new DestinationRepository(),
                "127.0.0.1", InstallAgentPresenter.CheckConnectionService.PbAgent, new SettingRepository(), new AgentInfoRepository());
        }

        // As MainView's Agent button opens the screen behind the subscription gate.
        var view = AgentView.GetInstance(null!);
        var grid = (GridView)Descendants<GridControl>(view).Single().MainView;
        new AgentPresenter(view, new AgentInfoRepository(), new InstallAgentModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()));
        var deadline = DateTime.Now.AddSeconds(30);
        while (grid.GetRowCellValue(0, "PcName") is null && DateTime.Now < deadline)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }

        var row = new[] { "PcName", "IpAddress", "Version", "IsConnect" }.Select(column => grid.GetRowCellValue(0, column)).ToArray();
        view.Close();
        Assert.Equal(new object[] { "OFFICE-PC", "127.0.0.1", "3.0", true }, row);
    }
}
