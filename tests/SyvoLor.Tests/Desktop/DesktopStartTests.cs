using System.IO;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain;
using MideVio;
using MideVio.Presenters.Common;
using MideVio.Repository;
using MideVio.Views.Main;
using Microsoft.Win32;
using DestinationRepository = MideVio.Repository.DestinationRepository;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// The desktop app's start: Program's composition over a fresh folder (no PBDB.db), and the chain
/// the main window runs on Load (recovery, readiness, service load, has-service check).
/// </summary>
[Collection("PBDB")]
public class DesktopStartTests
{
    private static readonly string OutputFolder = Path.GetDirectoryName(typeof(UnitOfWork).Assembly.Location)!;

    [Fact]
    public async Task FirstStartCreatesTheDatabaseFromAppDbCreateAndFindsNoServiceSoLoginComesFirst()
    {
        var appDbCreate = Path.Combine(OutputFolder, "AppDbCreate.txt");
        var shipped = File.ReadAllText(appDbCreate);
        File.Delete(Path.Combine(OutputFolder, "PBDB.db"));
        try
        {
            var view = new StartView();
            Program.CreateMainPresenter(view);
            view.Raise(nameof(IMainView.RecoveryInnerDatabase));
            view.Raise(nameof(IMainView.GettingReadyToStart));

            // The schema ran once and its file is used up; the app's repositories read the new tables.
            Assert.False(File.Exists(appDbCreate));
            Assert.Empty(await new SettingRepository().GetAllServicesAsync());
            Assert.Empty(await new DestinationRepository().GetAllAsync());

            // No service row: the load fails, so MainView opens the login; no service is granted.
            view.Raise(nameof(IMainView.LoadServiceFromDb));
            Assert.False(view.IsSuccessLoadService);
            view.Raise(nameof(IMainView.CheckHasService));
            Assert.False(UtilsDesktopApp.HasBackupService);
            Assert.False(UtilsDesktopApp.HasSupportService);
        }
        finally
        {
            File.WriteAllText(appDbCreate, shipped);
        }
    }

    [Fact]
    public async Task VersionCheckWithTheInstalledVersionOnTheServerReportsTheUpdateDoneOnceThenNoUpdate()
    {
        await TestDatabase.CreateFreshAsync();
        using var api = new ApiStandIn();
        using var key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Lormeren Belneza Weldetor\SyvoLor Desktop");
        key.SetValue("Version", "1.0.0");
        try
        {
            var view = new StartView();
            Program.CreateMainPresenter(view);

            // First check after an update: reported once, and the version is stored.
            view.Raise(nameof(IMainView.CheckVersionApp));
            Assert.True(view.IsCheckVersionAppConnect);
            Assert.True(view.IsUpdateAppVersionInInnerDatabase);
            Assert.False(view.IsExistNewVersionApp);
            Assert.Equal("1.0.0", (await new SettingRepository().GetAppVersionAsync("SyvoLor Desktop"))?.Code);

            // The next check: nothing new and nothing to report ("latest version" on a click).
            view.Raise(nameof(IMainView.CheckVersionApp));
            Assert.True(view.IsCheckVersionAppConnect);
            Assert.False(view.IsUpdateAppVersionInInnerDatabase);
            Assert.False(view.IsExistNewVersionApp);
        }
        finally
        {
            key.DeleteValue("Version", false);
        }
    }

    private sealed class StartView : IMainView
    {
        public long FreeSpace { get; set; }
        public DateTime ExpirationDate { get; set; }
        public string EmailProfile { get; set; } = string.Empty;
        public bool IsExpire { get; set; }
        public string Message { get; set; } = string.Empty;
        public bool IsSuccessLoadService { get; set; }
        public bool IsExistNewVersionApp { get; set; }
        public bool IsCheckVersionAppConnect { get; set; }
        public bool IsUpdateAppVersionInInnerDatabase { get; set; }
        public VersionApp VersionApp { get; set; } = new();
        public bool IsDownloadSuccessfully { get; set; }
        public string UpdateMessage { get; set; } = string.Empty;
        public bool IsGenerateCrypto { get; set; }
        public string CurrentVersionApp { get; set; } = string.Empty;
        public bool IsSuccessRecoveryInnerDatabase { get; set; }
        public bool ServiceTypeIsBackup { get; set; }
        public string RemoteId { get; set; } = string.Empty;
        public void LoadNewDefaultService() => Raise(nameof(LoadServiceFromDb));

        public event EventHandler? CreateKey;
        public event EventHandler? LoadServiceFromDb;
        public event EventHandler? CheckServiceLimitation;
        public event EventHandler? CheckVersionApp;
        public event EventHandler? DownloadNewVersionApp;
        public event EventHandler? InstallNewVersionApp;
        public event EventHandler? GettingReadyToStart;
        public event EventHandler? RecoveryInnerDatabase;
        public event EventHandler? CheckHasService;
        public event EventHandler? LoadRustDeskId;

        public void Raise(string name)
        {
            var handler = name switch
            {
                nameof(LoadServiceFromDb) => LoadServiceFromDb,
                nameof(GettingReadyToStart) => GettingReadyToStart,
                nameof(RecoveryInnerDatabase) => RecoveryInnerDatabase,
                nameof(CheckHasService) => CheckHasService,
                nameof(CheckVersionApp) => CheckVersionApp,
                _ => throw new ArgumentException(name)
            };
            handler?.Invoke(this, EventArgs.Empty);
        }
    }
}
