using System.Diagnostics;
using MideVio.Models.Base.Common;
using EltaZa.Service.Contacts;
using EltaZa.Service.Tickets;

namespace MideVio.Models.Ticketing
{
    /// <summary>
    /// Support tickets on the vendor API, and the diagnostics files (machine status and the
    /// Windows event logs) attached to each ticket.
    /// </summary>
    public class TicketingModel : ITicketingModel
    {
        private readonly IBaseCommonModel _commonModel = new BaseCommonModel();

        public string StatusPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Status.txt");
        public string AppEventLogPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ApplicationEventLog.txt");
        public string SetupEventLogPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SetupEventLog.txt");
        public string SystemEventLogPath => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SystemEventLog.txt");

        public Task<ContactResponse> GetTicketContact(string serviceId, string fullName) => _commonModel.GetTicketContact(serviceId, fullName);

        public Task<TicketResponse> CreateNewTicket(string serviceId, string title, string ticketContactId, string formId, string agencyId) =>
            _commonModel.CreateNewTicket(serviceId, title, ticketContactId, formId, agencyId);

        public Task<AddTicketConversationResponse> AddTicketConversation(string ticketId, string message, List<byte[]> fileBytes, List<string> fieldNames, List<string> fileNames) =>
            _commonModel.AddTicketConversation(ticketId, message, fileBytes, fieldNames, fileNames);

        public Task<GetAllAgencyResponse> GetAllAgency(string serviceId, int pageIndex, int pageSize, string sorting = "") =>
            _commonModel.GetAllAgency(serviceId, pageIndex, pageSize, sorting);

        public Task<GetFormTicketResponse> GetFormTicket() => _commonModel.GetFormTicket();

        /// <summary>
        /// Writes the Application, Setup and System event logs, one entry a line.
        /// </summary>
        public void ExportAllLogsToFiles()
        {
            ExportEventLog("Application", AppEventLogPath);
            ExportEventLog("Setup", SetupEventLogPath);
            ExportEventLog("System", SystemEventLogPath);
        }

        private static void ExportEventLog(string logName, string filePath)
        {
            using var writer = new StreamWriter(filePath, false);
            try
            {
                using var eventLog = new EventLog(logName);
                foreach (EventLogEntry entry in eventLog.Entries)
                    writer.WriteLine($"{entry.TimeGenerated:yyyy-MM-dd HH:mm:ss}\t{entry.EntryType}\t{entry.Source}\t{entry.Message}");
            }
            catch (Exception ex)
            {
                writer.WriteLine($"The {logName} event log could not be read: {ex.Message}");
            }
        }

        /// <summary>
        /// Writes the machine's status: name, user, system, drives and network adapters.
        /// </summary>
        public void GetStatus()
        {
            using var writer = new StreamWriter(StatusPath, false);
            writer.WriteLine($"Date: {DateTime.Now:yyyy-MM-dd HH:mm:ss}");
            writer.WriteLine($"Computer: {Environment.MachineName}");
            writer.WriteLine($"User: {Environment.UserName}");
            writer.WriteLine($"OS: {Environment.OSVersion}");
            writer.WriteLine($"Processors: {Environment.ProcessorCount}");
            foreach (var drive in DriveInfo.GetDrives().Where(d => d.IsReady))
                writer.WriteLine($"Drive {drive.Name}: {drive.TotalFreeSpace / (1024 * 1024)} MB free of {drive.TotalSize / (1024 * 1024)} MB");
            foreach (var adapter in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                writer.WriteLine($"Adapter {adapter.Name}: {adapter.OperationalStatus}");
        }
    }
}
