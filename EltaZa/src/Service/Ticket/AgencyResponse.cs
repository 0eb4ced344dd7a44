/*
 * Models a reply that lists agencies: Data holds a Result list of AgencyResultItem rows and a
 * separate TotalRecords integer, and each row pairs a Guid Id with the two fields as named.
 */
using EltaZa.Service.Base;
using System;
using System.Collections.Generic;

namespace EltaZa.Service.Ticket
{



    public class GetAllAgencyResponse : BaseResponse
    {
        public GetAllAgencyResponseData Data { get; set; }
    }

    public class GetAllAgencyResponseData
    {
        public List<AgencyResultItem> Result { get; set; }
        public int TotalRecords { get; set; }
    }

    public class AgencyResultItem
    {
        public Guid Id { get; set; }
        public string agencyName__C { get; set; }
        public Guid accoutname__C { get; set; }
    }
}
