/*
 * Holds the server addresses the desktop client calls. Each address is built from BaseUrl, an API
 * area path and a route.
 */
namespace SelbeRio.Common
{
    public static class ApiEndPoint
    {
        /// <summary>
        /// BaseUrl is a const, so its value is compiled into any assembly that reads it. The
        /// addresses below are static fields, set once when the class is first used.
        /// </summary>
        public const string BaseUrl = "https://api01.backup-host.example:81";
        /// <summary>
        /// Changing an area constant moves every address built from it.
        /// </summary>
        private const string DesktopAppAreaUrl = "api/v1/DesktopApp";
        private const string WebAppAreaUrl = "api/v1/WebApp";
        /// <summary>
        /// Field initializers run in declaration order, but these read only constants, so their
        /// order among themselves does not matter.
        /// </summary>
        public static string GetApplicationVersion = $"{BaseUrl}/{DesktopAppAreaUrl}/Application/GetApplicationVersion";
        public static string GetSettingsForDesktopApp = $"{BaseUrl}/{DesktopAppAreaUrl}/Service/GetSettingsForDesktopApp";

        public static string GetSettingsForRecoverDesktopApp = $"{BaseUrl}/{DesktopAppAreaUrl}/Service/GetSettingsForRecoverDesktopApp";
        public static string InsertLogs = $"{BaseUrl}/{DesktopAppAreaUrl}/Log/InsertLogs";
        public static string GetFolderSizeOnDisc = $"{BaseUrl}/{DesktopAppAreaUrl}/Application/CalculateDirectorySize";
        public static string GetChecksumFile = $"{BaseUrl}/{DesktopAppAreaUrl}/Application/GetChecksumFile";
        public static string UpdateKeys = $"{BaseUrl}/{DesktopAppAreaUrl}/Service/UpdateKeys";
        public static string UpdateLastDateChangedStorage = $"{BaseUrl}/{DesktopAppAreaUrl}/Application/UpdateLastDateChangedStorage";
        public static string Contact = $"{BaseUrl}/{DesktopAppAreaUrl}/Contact";
        public static string Ticket = $"{BaseUrl}/{DesktopAppAreaUrl}/Ticket";
        public static string AddTicketConversation = $"{BaseUrl}/{DesktopAppAreaUrl}/Ticket/AddTicketConversation";
        public static string GetAllAgency = $"{BaseUrl}/{DesktopAppAreaUrl}/Ticket/GetAllAgency";
        public static string GetFormTicket = $"{BaseUrl}/{DesktopAppAreaUrl}/Ticket/GetFormTicket";
        public static string GetSettingsWithServiceId = $"{BaseUrl}/{DesktopAppAreaUrl}/Service/GetSettingsWithServiceId";
        /// <summary>
        /// The only address under the WebApp area; all the others use DesktopApp.
        /// </summary>
        public static string SendVerificationCodePhone = $"{BaseUrl}/{WebAppAreaUrl}/Auth/SendVerificationCodePhone";
        public static string InsertJobs = $"{BaseUrl}/{DesktopAppAreaUrl}/Job/InsertJobs";
        public static string InsertJobLogs = $"{BaseUrl}/{DesktopAppAreaUrl}/JobLog/InsertJobLogs";
    }
}
