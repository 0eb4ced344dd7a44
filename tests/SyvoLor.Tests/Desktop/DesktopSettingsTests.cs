using System.IO;
using System.ServiceProcess;
using EltaZa.DataAccessLayer.Repositories;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.DTO.Email;
using MideVio.Models.DTO.Service;
using MideVio.Models.Main;
using MideVio.Models.RemoteSetting;
using MideVio.Presenters;
using MideVio.Repository;
using MideVio.Views.MainServiceInfo;
using MideVio.Views.RemoteSetting;
using MideVio.Views.SendLogToEmail;
using MideVio.Views.Service;
using Microsoft.Data.Sqlite;
using SelbeRio.Exceptions;
using RemoteSettingRepository = MideVio.Repository.RemoteSettingRepository;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// The desktop jobs behind the Service menu and the Settings popup, through their presenters and
/// the real repositories on a fresh PBDB.db. Each screen is a small view here that raises the events
/// the real screen raises when it opens and when its buttons are used.
/// </summary>
[Collection("PBDB")]
public class DesktopSettingsTests
{
    private static readonly string OutputFolder = Path.GetDirectoryName(typeof(UnitOfWork).Assembly.Location)!;

    [Fact]
    public async Task ServiceScreenMakesTheChosenServiceTheOnlyDefault()
    {
        await TestDatabase.CreateFreshAsync();
        var settingRepository = new SettingRepository();
        foreach (var (id, type) in new[] { ("1001", "Backup"), ("1002", "Support") })
        {
            // As the login saves each service the server returns; the first one becomes the default.
            await settingRepository.AddServiceAsync(new AddServiceDto
            {
                Id = id, Type = type, Title = type, IsDefault = true, AccessKey = "access", SecretKey = "secret",
                PbSpu = "public key", PbSpr = "private key", Token = "token", ClientPhoneNumber = "09120000000"
            });
        }

        var view = new ServiceScreen { SelectedServiceId = "1002" };
        new ServicePresenter(view, settingRepository);
        view.RaiseSelectDefaultService();

        var services = await settingRepository.GetAllServicesAsync();
        Assert.Equal("1002", Assert.Single(services, service => service.IsDefault).Id);
        view.SelectedServiceId = "9999";
        Assert.ThrowsAny<Exception>(view.RaiseSelectDefaultService);
        Assert.Equal("1002", Assert.Single(await settingRepository.GetAllServicesAsync(), service => service.IsDefault).Id);
    }

    [Fact]
    public async Task AgentSettingsSaveTheMainServiceIpAndShowItOnTheNextOpening()
    {
        await TestDatabase.CreateFreshAsync();
        var repository = new MainServiceInfoRepository();

        var first = new MainServiceInfoScreen { IpToSave = "192.168.10.20" };
        new MainServiceInfoPresenter(first, repository);
        Assert.Equal(string.Empty, first.LoadedIp);
        Assert.True(first.IsSave);

        var second = new MainServiceInfoScreen();
        new MainServiceInfoPresenter(second, repository);
        Assert.Equal("192.168.10.20", second.LoadedIp);

        // A record that can't be read reaches the dialog as an error, not as an empty address.
        using (var connection = new SqliteConnection("Data Source=" + Path.Combine(OutputFolder, "PBDB.db")))
        {
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = "DROP TABLE MainService";
            command.ExecuteNonQuery();
        }
        Assert.Throws<PbException>(() => new MainServiceInfoPresenter(new MainServiceInfoScreen(), repository));
    }

    [Fact]
    public async Task RemoteSettingsSaveTheTypedPasswordToRustDeskAndShowItOnTheNextOpening()
    {
        await TestDatabase.CreateFreshAsync();
        var rustDesk = new RustDeskClient();
        var repository = new RemoteSettingRepository();

        var first = new RemoteSettingScreen { PasswordToSave = "Remote#1" };
        new RemoteSettingPresenter(first, rustDesk, repository);
        Assert.True(first.IsSuccess, first.Message);

        // A second save of another password updates the one record of this remote id.
        var second = new RemoteSettingScreen { PasswordToSave = "Remote#2" };
        new RemoteSettingPresenter(second, rustDesk, repository);
        Assert.True(second.IsSuccess, second.Message);
        Assert.Equal("Remote#1", second.LoadedPassword);

        var third = new RemoteSettingScreen();
        new RemoteSettingPresenter(third, rustDesk, repository);
        Assert.Equal("Remote#2", third.LoadedPassword);
        Assert.Equal(new[] { "Remote#1", "Remote#2" }, rustDesk.Passwords);
    }

    [Fact]
    public async Task LogEmailScreenListsChangesAndDeletesTheRecipients()
    {
        await TestDatabase.CreateFreshAsync();
        var repository = new SettingRepository();
        // As the login stores the recipients the server returns for the service.
        await repository.AddEmailPermission("admin@example.org;;ops@example.org");

        var view = new SendLogToEmailScreen();
        new SendLogToEmailPresenter(view, repository);
        view.RaiseLoad();
        Assert.Equal(new[] { "admin@example.org", "ops@example.org" }, view.EmailPermissionList.Select(p => p.Email));

        var ops = view.EmailPermissionList.Single(p => p.Email == "ops@example.org");
        ops.Information = !ops.Information;
        ops.Active = !ops.Active;
        view.Changes = [ops];
        view.RaiseUpdate();
        Assert.True(view.IsSuccessOperation, view.Message);
        var stored = (await repository.GetEmailPermissionAsync()).Single(p => p.Email == "ops@example.org");
        Assert.Equal((ops.Information, ops.Active), (stored.Information, stored.Active));

        view.SelectedId = view.EmailPermissionList.Single(p => p.Email == "admin@example.org").Id;
        view.RaiseDelete();
        Assert.True(view.IsSuccessOperation, view.Message);
        Assert.Equal("ops@example.org", Assert.Single(view.EmailPermissionList).Email);
    }

    private sealed class ServiceScreen : IServiceView
    {
        public IEnumerable<GetServiceSummaryDto> ServiceList { get; set; } = [];
        public Dictionary<string, DateTime> ServiceExpirationDates { get; } = new();
        public string SelectedServiceId { get; set; } = string.Empty;
        public event EventHandler? LoadServices;
        public event EventHandler? SelectDefaultService;
        public void Show() { }
        public void RaiseSelectDefaultService() => SelectDefaultService?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Opens (load), shows what was loaded, and saves IpToSave when one is given; the dialog's
    /// ShowDialog returns when it closes.
    /// </summary>
    private sealed class MainServiceInfoScreen : IMainServiceInfoView
    {
        public string? IpToSave { get; init; }
        public string? LoadedIp { get; private set; }
        public string MainIpAddress { get; set; } = string.Empty;
        public bool IsSave { get; set; }
        public event EventHandler? LoadMainServiceInfo;
        public event EventHandler? SaveMainServiceIpAddress;

        public void ShowDialog()
        {
            LoadMainServiceInfo?.Invoke(this, EventArgs.Empty);
            LoadedIp = MainIpAddress;
            if (IpToSave == null) return;
            MainIpAddress = IpToSave;
            SaveMainServiceIpAddress?.Invoke(this, EventArgs.Empty);
        }
    }

    private sealed class RemoteSettingScreen : IRemoteSettingView
    {
        public string? PasswordToSave { get; init; }
        public string? LoadedPassword { get; private set; }
        public string RemoteId { get; set; } = string.Empty;
        public string RemotePassword { get; set; } = string.Empty;
        public string ServerAddress { get; set; } = string.Empty;
        public string Message { get; set; } = string.Empty;
        public bool IsSuccess { get; set; }
        public event EventHandler? LoadRemoteSetting;
        public event EventHandler? SavePassword;
        public event EventHandler? SetServerAddress;

        public void ShowDialog()
        {
            LoadRemoteSetting?.Invoke(this, EventArgs.Empty);
            LoadedPassword = RemotePassword;
            if (PasswordToSave == null) return;
            RemotePassword = PasswordToSave;
            SavePassword?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Test double of the RustDesk client on the machine (an outside program): its id, and the
    /// passwords it was given.
    /// </summary>
    private sealed class RustDeskClient : IRemoteSettingModel
    {
        public List<string> Passwords { get; } = [];
        public string? GetRustDeskId() => "123456789";
        public bool SavePasswordRustDesk(string password)
        {
            Passwords.Add(password);
            return true;
        }
        public ServiceController ServiceExists(string serviceName) => null!;
        public bool StopService(ServiceController service, TimeSpan timeout) => false;
        public bool StartService(ServiceController service, TimeSpan timeout) => false;
        public void UpsertCustomRendezvousServer(string filePath, string serverAddress) { }
    }

    private sealed class SendLogToEmailScreen : ISendLogToEmailView
    {
        public List<GetEmailPermissionDto> Changes { get; set; } = [];
        public short SelectedId { get; set; }
        public bool IsSuccessLoadEmailPermission { get; set; }
        public string Message { get; set; } = string.Empty;
        public bool IsSuccessOperation { get; set; }
        public List<GetEmailPermissionDto> EmailPermissionList { get; set; } = [];
        public event EventHandler? LoadEmailPermission;
        public event EventHandler? UpdateEmailPermission;
        public event EventHandler? DeleteEmailPermission;
        public List<GetEmailPermissionDto> GetChangesEmailPermission() => Changes;
        public short GetSelectedEmailId() => SelectedId;
        public void Show() { }
        public void RaiseLoad() => LoadEmailPermission?.Invoke(this, EventArgs.Empty);
        public void RaiseUpdate() => UpdateEmailPermission?.Invoke(this, EventArgs.Empty);
        public void RaiseDelete() => DeleteEmailPermission?.Invoke(this, EventArgs.Empty);
    }
}
