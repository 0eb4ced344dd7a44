using System.Configuration;
using SelbeRio.Common;

namespace MideVio.Presenters.Common;

public static class StringExtension
{
    /// <summary>
    /// Points an address of the vendor API (ApiEndPoint.BaseUrl and every endpoint built on it) at
    /// the API address of the program's settings (appSettings key "ApiBaseUrl"); without that key
    /// the address stays as the code has it.
    /// </summary>
    public static string ReplaceIpAddressWithNameAddress(this string address)
    {
        var apiBaseUrl = ConfigurationManager.AppSettings["ApiBaseUrl"];
        if (string.IsNullOrWhiteSpace(apiBaseUrl)) return address;
        return address.Replace(ApiEndPoint.BaseUrl, apiBaseUrl!.TrimEnd('/'));
    }
}
