/*
 * Reads logs still waiting to go to the server and writes their updated state back. GetAllLogAsync
 * returns every log not yet sent whose LogType is not 2, rewriting the stored Date.
 * EditAllLogAsync takes such DTOs and overwrites the matching stored logs field by field in one
 * transaction. Both create their own UnitOfWork and rethrow any failure as PbException, carrying
 * the class and method name.
 */
using MideVio.Models.DTO.Log;
using MideVio.Models.Logs;
using EltaZa.DataAccessLayer.Repositories;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Repository
{
    public class LogRepository : ILogRepository
    {
        /// <summary>
        /// Returns a list of logs that have not been sent to the server with the exception of type 2
        /// </summary>
        /// <returns></returns>
        public async Task<List<GetLogDto>> GetAllLogAsync()
        {
            try
            {
                using var unitOfWork = new UnitOfWork();
                // The filter runs in the repository query; Replace swaps every space in Date for
                // T, so a date and time joined by one space become the ISO-style form with T
                // between them.
                var dt = (await unitOfWork.LogRepository.GetAsync(p => p.IsSendToServer == false && p.LogType != 2))
                    .Select(log => new GetLogDto
                    {
                        LogId = log.LogId,
                        Description = log.Description,
                        Details = log.Details,
                        Date = log.Date.Replace(" ", "T"),
                        IpAddress = log.IpAddress,
                        LogType = log.LogType,
                        LogTypeString = log.LogTypeString,
                        ActionTypeId = log.ActionTypeId,
                        ServiceId = log.ServiceId
                    }).ToList();
                return dt;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(GetAllLogAsync))}");
            }
        }


        /// <summary>
        /// Edit a list of logs
        /// </summary>
        /// <param name="listLog"></param>
        /// <returns></returns>
        public async Task EditAllLogAsync(List<GetLogDto> listLog)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                // Every update in the loop shares one transaction and one SaveAsync, so either all
                // logs in the list are written or none are; an empty list just commits an empty
                // transaction.
                unitOfWork.BeginTransaction();
                foreach (var log in listLog)
                {
                    // Stored entities are updated from the DTOs, so the Date written back is whatever the
                    // DTO carries, which after GetAllLogAsync holds the "T" form rather than the
                    // stored one.
                    var dt = (await unitOfWork.LogRepository.GetAsync(p => p.LogId == log.LogId)).FirstOrDefault()
                             ?? new EltaZa.Domain.Logs.Log();
                    // When no stored log has this LogId, a new entity is filled and passed to
                    // Update rather than inserted; all fields are copied, so IsSendToServer ends
                    // up as whatever the DTO holds.
                    dt.LogId = log.LogId;
                    dt.ServiceId = log.ServiceId;
                    dt.Description = log.Description;
                    dt.Date = log.Date;
                    dt.IpAddress = log.IpAddress;
                    dt.ActionTypeId = log.ActionTypeId;
                    dt.LogType = log.LogType;
                    dt.LogTypeString = log.LogTypeString;
                    dt.Details = log.Details;
                    dt.IsSendToServer = log.IsSendToServer;

                    unitOfWork.LogRepository.Update(dt);
                }

                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
            }
            catch (Exception ex)
            {
                // Rolls back everything flushed for earlier items in the list before wrapping the
                // error.
                unitOfWork.Rollback();
                throw new PbException(ex.Message,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(EditAllLogAsync))}");
            }
        }
    }
}
