/*
 * Declares ticket calls and log export: GetTicketContact takes a serviceId and fullName, and
 * CreateNewTicket takes a ticketContactId along with form and agency ids. Conversations are added
 * by ticket id, and four read-only path properties sit beside ExportAllLogsToFiles and GetStatus,
 * which return nothing.
 */
using EltaZa.Service.Contacts;
using EltaZa.Service.Tickets;

namespace MideVio.Models.Ticketing
{
    public interface ITicketingModel
    {
        string StatusPath { get;}
        string AppEventLogPath { get; }
        string SetupEventLogPath { get; }
        string SystemEventLogPath { get; }

        Task<ContactResponse> GetTicketContact(string serviceId, string fullName);
        Task<TicketResponse> CreateNewTicket(string serviceId,string title,string ticketContactId, string formId, string agencyId);
        Task<AddTicketConversationResponse> AddTicketConversation(string ticketId, string message, List<byte[]> fileBytes,List<string> fieldNames, List<string> fileNames);
        /// <summary>
        /// sorting is optional and defaults to an empty string, while pageIndex and pageSize set
        /// the page.
        /// </summary>
        Task<GetAllAgencyResponse> GetAllAgency(string serviceId, int pageIndex, int pageSize, string sorting = "");
        Task<GetFormTicketResponse> GetFormTicket();
        void ExportAllLogsToFiles();
        void GetStatus();
    }
}
