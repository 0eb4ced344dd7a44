using EltaZa.Service.Base;
using System;

namespace EltaZa.Service.Services
{
    /// <summary>
    /// Reply to a recovery request; only the service's expiry date is read from it.
    /// </summary>
    public class SettingsForRecoverDesktopAppResponse : BaseResponse
    {
        public SettingsForRecoverDesktopAppData? Data { get; set; }
    }

    public class SettingsForRecoverDesktopAppData
    {
        public DateTime ExpirationDate { get; set; }
    }
}
