/*
 * Manages the stored main-service record, whose only field handled here is an IP address.
 * AddMainServiceAsync inserts a record with an empty address, and UpdateMainServiceAsync
 * overwrites the address on the first record returned. The two readers report whether any record
 * exists or return the first as a DTO. Update throws when no record exists, so AddMainServiceAsync
 * must have run at least once before it. Every method uses its own UnitOfWork, the writers run
 * inside a transaction with rollback, and all failures are rethrown as PbException.
 */
using MideVio.Models.DTO.ManiServiceInfo;
using MideVio.Models.MainServiceInfo;
using EltaZa.DataAccessLayer.Repositories;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using EltaZa.Domain.MainService;
using MainService = EltaZa.Domain.MainService.MainService;

namespace MideVio.Repository
{
    public class MainServiceInfoRepository : IMainServiceInfoRepository
    {
        /// <summary>
        /// Inserts unconditionally, so repeated calls add more records; the update and read methods
        /// only ever use the first one GetAsync returns.
        /// </summary>
        public async Task<bool> AddMainServiceAsync()
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                // The address starts as an empty string, not unset, until UpdateMainServiceAsync
                // sets it.
                var dt = new MainService
                {
                    IpAddress = string.Empty
                };
                unitOfWork.BeginTransaction();
                await unitOfWork.MainServiceRepository.InsertAsync(dt);
                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
                return true;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(AddMainServiceAsync))}");
            }
        }


        public async Task<bool> UpdateMainServiceAsync(MainServiceInfoDto mainServiceInfo)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();

                // Retrieve the existing record(fist record)
                var existingRecord =
                    (await unitOfWork.MainServiceRepository.GetAsync()).FirstOrDefault();


                // With no record the method throws; the catch rolls back and wraps it, so callers
                // see PbException with the message MainService record not found.
                if (existingRecord == null)
                {
                    // Handle case where no record exists
                    throw new Exception("MainService record not found");
                }

                // Update the fields of the existing record
                existingRecord.IpAddress = mainServiceInfo.IpAddress;


                // Mark the existing record as modified
                unitOfWork.MainServiceRepository.Update(existingRecord);


                // Only the IpAddress column changes; the flush and commit happen after the null
                // check, so nothing is written when the record is missing.
                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
                return true;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(UpdateMainServiceAsync))}");
            }
        }


        /// <summary>
        /// check exists MainServiceInfo
        /// </summary>
        /// <returns></returns>
        public async Task<bool?> mainServiceExists()
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                // True when at least one record exists, false for an empty table; this code path
                // never returns null.
                var contacts = await unitOfWork.MainServiceRepository.GetAsync();
                return contacts.Any();
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(mainServiceExists))}");
            }
        }


        /// <summary>
        /// Returns MainSeerviceinfo
        /// </summary>
        /// <returns></returns>
        public async Task<MainServiceInfoDto?> GetMainServiceInfoAsync()
        {
            try
            {
                using var unitOfWork = new UnitOfWork();
                var p = await unitOfWork.MainServiceRepository.GetAsync();

                // Only IpAddress is copied into the DTO.
                Converter<MainService, MainServiceInfoDto> converter = input =>
                {
                    var outputs = new MainServiceInfoDto
                    {
                        IpAddress = input.IpAddress
                    };
                    return outputs;
                };

                // Converts every record, then keeps the first; with no records the result is null.
                return p.ToList().ConvertAll(converter).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName(nameof(GetMainServiceInfoAsync))}");
            }
        }
    }
}
