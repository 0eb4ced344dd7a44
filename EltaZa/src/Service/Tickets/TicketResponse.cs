/*
 * Reply shape for a ticket call. Data holds TicketNumber, which is empty rather than null when not
 * set, and TicketId.
 */
using EltaZa.Service.Base;
using System;

namespace EltaZa.Service.Tickets
{
    public class TicketResponse : BaseResponse
    {
        public TicketResponseData? Data { get; set; }
    }

    public class TicketResponseData
    {
        public string TicketNumber { get; set; } = string.Empty;

        public Guid TicketId { get; set; }
    }
}
