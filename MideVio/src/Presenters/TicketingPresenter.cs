/*
 * Drives a ticket-submission screen by wiring the view's load and submit events to this presenter,
 * then showing the view. Load fetches the stored contact name and service id, then fills the view
 * with form and agency lists. The service id it keeps is passed by every model call in a later
 * submit. Submitting can save a changed contact name, then resolves the contact and creates the
 * ticket. It then zips any existing status and event-log files into diagnostics.zip beside the
 * application and posts the message with all attachments as a ticket conversation. Both handlers
 * run their work on a pool thread but block the raising thread until it ends.
 */
using MideVio.Models.DTO.Service;
using MideVio.Models.Settings;
using MideVio.Models.Ticketing;
using MideVio.Views.Ticketing;
using EltaZa.Service.Tickets;
using System.IO.Compression;
using System.Threading.Tasks;

namespace MideVio.Presenters
{
    public class TicketingPresenter
    {
        private readonly ISettingRepository _settingRepository;
        private readonly ITicketingModel _ticketingModel;
        private readonly ITicketingView _ticketingView;
        /// <summary>
        /// Set only by Load, so it stays null until the view raises LoadTicketingInfo.
        /// </summary>
        private string _serviceId;
        public TicketingPresenter(ISettingRepository settingRepository, ITicketingModel ticketingModel, ITicketingView ticketingView)
        {
            _settingRepository = settingRepository;
            _ticketingModel = ticketingModel;
            _ticketingView = ticketingView;

            // Handlers are attached before Show, so any event the view raises from Show is already
            // handled.
            _ticketingView.LoadTicketingInfo += Load;
            _ticketingView.SubmittingTicket += SubmittingTicket;

            _ticketingView.Show();
        }

        private void Load(object sender, EventArgs e)
        {
            // The blocking wait means Load returns only after the name and both lists are set on
            // the view. A null service leaves FullName empty and the service id null.
            Task.Run(() =>
            {
                var service = _settingRepository.GetTicketingInfoAsync().GetAwaiter().GetResult();
                _ticketingView.FullName = service?.ContactFullname ?? string.Empty;

                _serviceId = service?.Id;
                var formTickets = _ticketingModel.GetFormTicket().GetAwaiter().GetResult();
                _ticketingView.FormTicketItems = formTickets?.Data?.Result;


                var getAgency = _ticketingModel.GetAllAgency(_serviceId, 1, 1000, "").GetAwaiter().GetResult();
                _ticketingView.AgencyResultItems = getAgency?.Data?.Result;
            }).GetAwaiter().GetResult();
        }

        private void SubmittingTicket(object sender, EventArgs e)
        {
            Task.Run(async () =>
            {
                if (_ticketingView.IsFullNameChange)
                {
                    var ticket = new TicketingDto { Id = _serviceId, ContactFullname = _ticketingView.FullName };
                    await _settingRepository.UpdateContactFullnameAsync(ticket);
                }

                var contact = _ticketingModel.GetTicketContact(_serviceId, _ticketingView.FullName).GetAwaiter().GetResult();
                // A missing contact here, or a missing created ticket below, marks the submission
                // failed and skips the zip, the attachments and the conversation.
                if (contact?.Data == null)
                {
                    _ticketingView.IsTicketSubmitted = false;
                    return;
                }

                var ticketResult = _ticketingModel.CreateNewTicket(_serviceId, _ticketingView.TicketTitle, contact.Data.TicketContactId, _ticketingView.FormTicketSelected.FormId.ToString(), _ticketingView.AgencySelected.Id.ToString()).GetAwaiter().GetResult();
                if (ticketResult?.Data == null)
                {
                    _ticketingView.IsTicketSubmitted = false;
                    return;
                }

                _ticketingModel.GetStatus();
                _ticketingModel.ExportAllLogsToFiles();

                var fileBytes = new List<byte[]>();
                var fieldNames = new List<string>();
                var fileNames = new List<string>();

                var zipPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "diagnostics.zip");

                // فایل‌هایی که باید در zip باشن
                var filesToZip = new List<string>
                {
                    _ticketingModel.StatusPath,
                    _ticketingModel.AppEventLogPath,
                    _ticketingModel.SetupEventLogPath,
                    _ticketingModel.SystemEventLogPath
                };

                // اگه zip وجود داشت حذفش کن
                if (File.Exists(zipPath))
                {
                    File.Delete(zipPath);
                }

                // ساخت فایل zip
                using (var zipStream = new FileStream(zipPath, FileMode.Create))
                using (var archive = new ZipArchive(zipStream, ZipArchiveMode.Create))
                {
                    // Paths that don't exist are skipped, so the archive may hold fewer than four
                    // entries or none. Entries are stored under their bare file names.
                    foreach (var file in filesToZip.Where(File.Exists))
                    {
                        var fileName = Path.GetFileName(file);
                        archive.CreateEntryFromFile(file, fileName, CompressionLevel.Optimal);
                    }
                }

                // The zip is sent alongside the user's attachments under the key diagnostics.zip.
                // With no dictionary, it is built but not sent.
                _ticketingView.FilesDictionary?.Add("diagnostics.zip", (zipPath, 0));

                if (_ticketingView.FilesDictionary != null)
                    foreach (var file in _ticketingView.FilesDictionary)
                    {
                        try
                        {
                            // Bytes are read before either name is added, so a file that fails to
                            // read is dropped from all three lists. This keeps them aligned by
                            // index, each index describing one attachment.
                            fileBytes.Add(await File.ReadAllBytesAsync(file.Value.FilePath));
                            fieldNames.Add("Attachments");
                            fileNames.Add(file.Key);
                        }
                        catch (Exception)
                        {
                        }
                    }

                var ticketAddResult = _ticketingModel.AddTicketConversation(ticketResult.Data.TicketId.ToString(), _ticketingView.TicketMessage, fileBytes, fieldNames, fileNames).GetAwaiter().GetResult();
                // A null result leaves IsTicketSubmitted unchanged. Otherwise it follows
                // IsSuccess.
                if (ticketAddResult != null)
                {
                    _ticketingView.IsTicketSubmitted = ticketAddResult.IsSuccess;

                    if (ticketAddResult.Messages != null && ticketAddResult.Errors != null)
                    {
                        // ErrorMessage is set only when both lists exist and at least one has
                        // items. Messages come first, then errors, one per line.
                        if (ticketAddResult.Messages?.Count > 0 || ticketAddResult.Errors?.Count > 0)
                        {
                            _ticketingView.ErrorMessage = string.Join(Environment.NewLine, ticketAddResult.Messages?.Concat(ticketAddResult.Errors));
                        }
                    }
                }
            }).GetAwaiter().GetResult();
        }
    }
}
