/*
 * Models the data part of a contact reply: one TicketContactId string.
 */
using EltaZa.Service.Base;

namespace EltaZa.Service.Contacts
{
    public class ContactResponse : BaseResponse
    {
        public ContactResponseData Data { get; set; }
    }
    public class ContactResponseData
    {
        public string TicketContactId { get; set; }
       
    }
}
