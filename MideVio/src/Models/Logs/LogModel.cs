/*
 * Sends a batch of log entries to the logs API and returns the service's insert response. Each DTO
 * is reshaped into a dynamic object, and the list is posted together with the service id under a
 * bearer token. Any failure comes back as a PbException that names the class and method.
 */
using MideVio.Models.Base;
using MideVio.Models.Base.Common;
using MideVio.Models.Base.Crypto;
using MideVio.Models.Base.Transfer;
using MideVio.Models.DTO.Log;
using MideVio.Presenters.Common;
using EltaZa.Service;
using EltaZa.Service.Logs;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System.Net.Http.Headers;

namespace MideVio.Models.Logs
{
    public class LogModel : BaseModel, ILogModel
    {
        public LogModel(IBaseTransferModel transferModel
            , IBaseCryptoModel cryptoModel
            , IBaseCommonModel commonModel)
            : base(transferModel, cryptoModel, commonModel)
        {
        }

        public async Task<InsertLogsResponse> SendLog(List<GetLogDto> logs, string serviceId)
        {
            try
            {
                // The objects expose only the chosen fields, so the request body carries those
                // fields and nothing else from the DTO.
                List<System.Dynamic.ExpandoObject> jsons = new List<System.Dynamic.ExpandoObject>();
                foreach (var log in logs)
                {
                    dynamic item = new System.Dynamic.ExpandoObject();
                    item.Description = log.Description;
                    item.Details = log.Details;
                    item.Date = log.Date;
                    item.IpAddress = log.IpAddress;
                    item.LogType = log.LogType;
                    item.LogTypeString = log.LogTypeString;
                    item.ActionTypeId = log.ActionTypeId;
                    ((IDictionary<String, Object>)item).Add("LogNumber", log.LogId);
                    jsons.Add(item);
                }

                // The post is awaited inside the using block, so the client stays alive until the
                // response arrives.
                using (var client = new HttpClient())
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", UtilsDesktopApp.StaticToken);
                    var apiRepository = new ApiRepository(client);
                    var body = new Dictionary<string, object>
                    {
                        { "serviceId", serviceId },
                        { "logs", jsons }
                    };
                    var response = await apiRepository.PostAsync<InsertLogsResponse>(ApiEndPoint.InsertLogs.ReplaceIpAddressWithNameAddress(), body);
                    return response;
                }
            }
            catch (Exception ex)
            {
                // A null log list also ends up here as a wrapped exception. The class name comes
                // from the runtime type.
                throw new PbException(ex.Message, "Class:" + this.GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName("SendLog"));
            }
        }
    }
}
