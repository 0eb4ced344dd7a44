/*
 * Reply type for adding a ticket conversation; it adds nothing beyond BaseResponse.
 */
using EltaZa.Service.Base;

namespace EltaZa.Service.Ticket
{
    public class AddTicketConversationResponse:BaseResponse
    {
    }
}
