/*
 * Models a ticket reply whose Data carries both a Guid TicketId and a separate string
 * TicketNumber.
 */
using EltaZa.Service.Base;
using System;

namespace EltaZa.Service.Ticket
{
    public class TicketResponse : BaseResponse
    {
        public TicketResponseData Data { get; set; }
    }
    public class TicketResponseData
    {
        public Guid TicketId { get; set; }
        public string TicketNumber { get; set; }
    }
}
