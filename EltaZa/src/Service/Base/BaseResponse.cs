using System.Collections.Generic;

namespace EltaZa.Service.Base
{
    /// <summary>
    /// Fields every reply of the web API carries. Messages and Errors stay null when the reply
    /// leaves them out.
    /// </summary>
    public class BaseResponse
    {
        public bool IsSuccess { get; set; }
        public List<string>? Messages { get; set; }
        public List<string>? Errors { get; set; }
    }
}
