/*
 * Reply shape for an agency listing: Data holds a Result list of AgencyResultItem entries and a
 * TotalRecords count, with property names kept as the JSON spells them.
 */
using EltaZa.Service.Base;
using System;
using System.Collections.Generic;

namespace EltaZa.Service.Tickets
{
    public class GetAllAgencyResponse :BaseResponse
    {
        public GetAllAgencyResponseData? Data { get; set; }
    }

    public class GetAllAgencyResponseData
    {
        public List<AgencyResultItem>? Result { get; set; }
        public int TotalRecords { get; set; }
    }

    public class AgencyResultItem
    {
        public Guid Id { get; set; }

        public string agencyName__C { get; set; }
        
        public Guid accoutname__C { get; set; }
    }
}
