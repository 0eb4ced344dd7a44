/*
 * Reply shape for a send-verification-code call: Data carries only whether the code was sent.
 */
using EltaZa.Service.Base;

namespace EltaZa.Service.Services
{
    public class SendVerificationCodeResponse : BaseResponse
    {
        public SendVerificationCode? Data { get; set; }
    }
    public class SendVerificationCode 
    {
        public bool IsSend { get; set; }
    }
}
