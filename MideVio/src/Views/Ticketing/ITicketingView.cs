/*
 * Declares what a ticketing view exposes: form and agency lists with their current selections,
 * attached files, the ticket's name, title and message, status flags and an error message, plus
 * two events raised to request loading and submitting.
 */
using System;
using System.Collections.Generic;
using EltaZa.Service.Tickets;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace MideVio.Views.Ticketing
{
    public interface ITicketingView
    {
        public List<FormTicketItem> FormTicketItems { get; set; }
        public List<AgencyResultItem> AgencyResultItems { get; set; }

        public AgencyResultItem AgencySelected { get; set; }
        public FormTicketItem FormTicketSelected { get; set; }

        /// <summary>
        /// Each string key maps to a named tuple holding a file path and its size as a long.
        /// </summary>
        public Dictionary<string, (string FilePath, long FileSize)> FilesDictionary { get; set; }

        public string FullName { get; set; }
        public string TicketTitle { get; set; }
        public string TicketMessage { get; set; }

        public bool IsFullNameChange { get; set; }
        public bool IsTicketSubmitted { get; set; }

        public string ErrorMessage { get; set; }

        /// <summary>
        /// Both events use plain EventArgs, so any data a handler needs must be read from this
        /// interface's properties.
        /// </summary>
        event EventHandler LoadTicketingInfo;
        event EventHandler SubmittingTicket;

        public void Show();
    }
}
