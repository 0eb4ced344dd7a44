using System.IO;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.Main;
using MideVio.Models.RemoteSetting;
using MideVio.Models.SupportDiagnostics;
using MideVio.Models.Ticketing;
using MideVio.Presenters;
using MideVio.Repository;
using MideVio.Views.Login;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SyvoLor.Tests;

/// <summary>
/// The programs' calls to the vendor API, through their own models, against the API stand-in.
/// </summary>
[Collection("PBDB")]
public class ApiTests
{
    /// <summary>
    /// Plays the login dialog: asks for a code, then loads the services, as the user does.
    /// </summary>
    private sealed class LoginDialog : ILoginView
    {
        public string AccessKey { get; set; } = "access";
        public string SecretKey { get; set; } = "secret";
        public string PhoneNumberRegistered { get; set; } = "09120000000";
        public string VerificationCode { get; set; } = "1234";
        public string ClientPhoneNumber { get; set; } = string.Empty;
        public bool IsSuccess { get; set; }
        public bool IsExpire { get; set; }
        public bool IsSend { get; set; }
        public string Message { get; set; } = string.Empty;
        public string RemoteId { get; set; } = string.Empty;
        public string? CodeMessage { get; private set; }
        public event EventHandler? SendVerificationCode;
        public event EventHandler? LoadServiceFromServer;
        public event EventHandler? RecoveryService;
        public event EventHandler? LoadRustDeskId;

        public void ShowDialog()
        {
            SendVerificationCode?.Invoke(this, EventArgs.Empty);
            CodeMessage = Message;
            LoadServiceFromServer?.Invoke(this, EventArgs.Empty);
        }
    }

    [Fact]
    public async Task Login_sends_the_code_and_shows_the_refused_service_load()
    {
        await TestDatabase.CreateFreshAsync();
        using var api = new ApiStandIn();
        var view = new LoginDialog();

        var presenter = new LoginPresenter(view, new MainModel(new BaseTransferModel(), new BaseCryptoModel(), new BaseCommonModel()),
            new SettingRepository(), new DestinationRepository(), new RemoteSettingModel(), new SupportDiagnosticsModel(), new ServerRepository());

        Assert.True(view.IsSend);
        Assert.Equal("Send Successfully.", view.CodeMessage);
        Assert.False(presenter.IsLoadService);
        Assert.False(view.IsSuccess);
        Assert.Equal("No service found, if you are sure of the AccessKey and SecretKey entered, contact the administration!", view.Message);
        Assert.Empty(await new SettingRepository().GetAllServicesAsync());
    }

    [Fact]
    public async Task Ticket_with_an_attachment_is_kept_by_the_server()
    {
        using var api = new ApiStandIn();
        var model = new TicketingModel();
        var serviceId = Guid.NewGuid().ToString();
        var form = (await model.GetFormTicket()).Data!.Result![0];
        var agency = (await model.GetAllAgency(serviceId, 1, 1000)).Data!.Result![0];
        var contact = await model.GetTicketContact(serviceId, "Sara Example");
        var ticket = await model.CreateNewTicket(serviceId, "Backup fails", contact.Data.TicketContactId, form.FormId.ToString(), agency.Id.ToString());
        var attachment = new byte[] { 80, 75, 3, 4, 1, 2, 3 };

        var added = await model.AddTicketConversation(ticket.Data!.TicketId.ToString(), "The nightly job stops.", [attachment], ["Attachments"], ["diagnostics.zip"]);

        Assert.True(added.IsSuccess);
        var ticketFolder = Path.Combine(api.DataFolder, "Tickets", ticket.Data.TicketId.ToString());
        var kept = JObject.Parse(File.ReadAllText(Path.Combine(ticketFolder, "Ticket.json")));
        Assert.Equal("Backup fails", (string?)kept["Title"]);
        Assert.Equal(contact.Data.TicketContactId, (string?)kept["TicketContactId"]);
        var conversation = Assert.Single((JArray)kept["Conversations"]!);
        Assert.Equal("The nightly job stops.", (string?)conversation["Message"]);
        Assert.Equal("diagnostics.zip", (string?)Assert.Single((JArray)conversation["Attachments"]!));
        Assert.Equal(attachment, File.ReadAllBytes(Path.Combine(ticketFolder, "1", "diagnostics.zip")));
    }
}
