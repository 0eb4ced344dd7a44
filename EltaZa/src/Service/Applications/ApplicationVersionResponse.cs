using EltaZa.Domain;
using EltaZa.Service.Base;

namespace EltaZa.Service.Applications
{
    /// <summary>
    /// The latest released version of an application, in the shape of the local VersionApp row.
    /// </summary>
    public class ApplicationVersionResponse : BaseResponse
    {
        public VersionApp? Data { get; set; }
    }
}
