/*
 * Stores and reads remote access settings, each an integer RemoteId with a Password, by turning
 * DTOs into Remote entities and back. Every method opens its own unit of work and disposes it on
 * return, so calls share no state. The two writes run in a transaction that is committed after
 * saving or rolled back on error. Failures in the add, exists and update paths are rethrown as
 * PbException carrying the class and method name.
 */
using MideVio.Models.DTO.RemoteSetting;
using MideVio.Models.RemoteSetting;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.RemoteSettings;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Repository
{
    public class RemoteSettingRepository : IRemoteSettingRepository
    {
        /// <summary>
        /// Returns true once the row is saved and committed; any failure rolls the transaction back
        /// and comes out as PbException, so this method never returns false.
        /// </summary>
        public async Task<bool> AddAsync(RemoteSettingDto remoteSettingDto)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();

                var remoteSetting = new Remote
                {
                    RemoteId = remoteSettingDto.RemoteId,
                    Password = remoteSettingDto.Password
                };

                await unitOfWork.RemoteSettingRepository.InsertAsync(remoteSetting);
                await unitOfWork.SaveAsync();
                unitOfWork.Commit();

                return true;
            }
            catch(Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message,
                    "Class:" + GetType().Name
                    + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }

        }

        /// <summary>
        /// Returns null when no row has the given RemoteId. Errors from the query are not wrapped
        /// and reach the caller as thrown.
        /// </summary>
        public async Task<RemoteSettingDto> GetByValueAsync(int id)
        {
            using var unitOfWork = new UnitOfWork();
            
            var remote =
                (await unitOfWork.RemoteSettingRepository.GetAsync(p => p.RemoteId == id)).FirstOrDefault();

            if (remote == null)
            {
                return null;
            }

            return new RemoteSettingDto()
            {
                RemoteId = remote.RemoteId,
                Password = remote.Password
            };
        }

        public async Task<bool> IsExistRemoteSettingAsync(string remoteId)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                // The id is parsed before the query (SQLite can't turn the stored number into text here).
                var id = int.Parse(remoteId);
                // A non-numeric string such as "abc" fails in int.Parse before any query runs and
                // is rethrown as PbException. "42" becomes 42, and the result is true if any row
                // has that RemoteId.
                return (await unitOfWork.RemoteSettingRepository.GetAsync(p => p.RemoteId == id))
                    .Any();
            }
            catch (Exception e)
            {
                throw new PbException(e.Message,
                    "Class:" + GetType().Name
                    + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        public async Task<bool> UpdateAsync(RemoteSettingDto updateRemoteSettingDto)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();
                var remoteObject = (await unitOfWork.RemoteSettingRepository
                    .GetAsync(p => p.RemoteId == updateRemoteSettingDto.RemoteId))
                    .FirstOrDefault();

                // A missing RemoteId yields false without saving or committing. On an existing row
                // only the Password changes, because the RemoteId is the lookup key.
                if (remoteObject == null)
                {
                    return false;
                }

                remoteObject.Password = updateRemoteSettingDto.Password;

                unitOfWork.RemoteSettingRepository.Update(remoteObject);

                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
                return true;
            }
            catch (Exception e)
            {
                unitOfWork.Rollback();
                throw new PbException(e.Message,
                    "Class:" + GetType().Name
                    + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }

        }
    }
}
