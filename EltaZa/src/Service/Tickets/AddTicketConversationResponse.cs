/*
 * Reply type that adds nothing to BaseResponse, so only its inherited members apply.
 */
using EltaZa.Service.Base;

namespace EltaZa.Service.Tickets
{
    public class AddTicketConversationResponse : BaseResponse
    {
    }
}
