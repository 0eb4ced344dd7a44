/*
 * Reply shape for a form list: Data.Result holds FormTicketItem entries, each pairing a FormId
 * Guid with a FormName string.
 */
using EltaZa.Service.Base;
using System;
using System.Collections.Generic;

namespace EltaZa.Service.Tickets
{
    public class GetFormTicketResponse : BaseResponse
    {
        public GetFormTicketResponseData? Data { get; set; }
    }

    public class GetFormTicketResponseData
    {
        public List<FormTicketItem>? Result { get; set; }
    }

    public class FormTicketItem
    {
        public Guid FormId { get; set; }

        public string FormName { get; set; }
    }
}
