/*
 * ServiceExpirationDates is get-only, a string-to-DateTime map that callers read but cannot
 * replace, while ServiceList and SelectedServiceId are settable.
 */
using MideVio.Models.DTO.Service;
using System;
using System.Collections.Generic;

namespace MideVio.Views.Service
{
    public interface IServiceView
    {
        IEnumerable<GetServiceSummaryDto> ServiceList { get; set; }
        Dictionary<string, DateTime> ServiceExpirationDates { get; }
        string SelectedServiceId { get; set; }
        event EventHandler LoadServices;
        event EventHandler SelectDefaultService;

        void Show();
    }
}
