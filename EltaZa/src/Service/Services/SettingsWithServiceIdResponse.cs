using EltaZa.Service.Base;
using System;
using System.Collections.Generic;

namespace EltaZa.Service.Services
{
    /// <summary>
    /// The current limits of one service, asked for by its id.
    /// </summary>
    public class SettingsWithServiceIdResponse : BaseResponse
    {
        public SettingsWithServiceIdData? Data { get; set; }
    }

    public class SettingsWithServiceIdData
    {
        public Guid Id { get; set; }
        public string Type { get; set; } = string.Empty;
        public DateTime ExpirationDate { get; set; }
        public List<ServerListItem>? ServerList { get; set; }
    }
}
