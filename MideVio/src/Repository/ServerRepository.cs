/*
 * Keeps a list of servers, each a NameAddress paired with an IpAddress, converting between
 * ServerDto and ServerList entities. NameAddress is the lookup key for update, the existence check
 * and fetch, while AddAsync inserts without looking it up first. Each method creates and disposes
 * its own unit of work. Writes run in a transaction that is rolled back on failure, and errors are
 * rethrown as PbException naming the class and method.
 */
using MideVio.Models.DTO.Server;
using MideVio.Models.Server;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Servers;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Repository
{
    public class ServerRepository : IServerRepository
    {
        /// <summary>
        /// Returns true after commit; on any failure the insert is rolled back and rethrown
        /// wrapped, so false is never returned.
        /// </summary>
        public async Task<bool> AddAsync(ServerDto serverDto)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();

                var server = new ServerList()
                {
                    IpAddress = serverDto.IpAddress,
                    NameAddress = serverDto.NameAddress
                };

                await unitOfWork.ServerRepository.InsertAsync(server);
                await unitOfWork.SaveAsync();
                unitOfWork.Commit();

                return true;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message,
                    "Class:" + GetType().Name
                    + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        public async Task<bool> UpdateAsync(ServerDto serverDto)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();
                var findServer = (await unitOfWork.ServerRepository.GetAsync(x => x.NameAddress == serverDto.NameAddress))
                                        .FirstOrDefault();

                // A missing name becomes an exception that the catch below rolls back and wraps,
                // so callers get PbException with the message "Server list record not found"
                // rather than false.
                if (findServer == null)
                {
                    throw new Exception("Server list record not found");
                }

                // Only the IP address changes; the name is the search key and stays as stored.
                findServer.IpAddress = serverDto.IpAddress;

                unitOfWork.ServerRepository.Update(findServer);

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

        public async Task<bool> ServerListExists(string nameAddress)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                // Exact match on NameAddress; the result is true if one or more rows exist.
                return (await unitOfWork.ServerRepository.GetAsync(x => x.NameAddress == nameAddress)).Any();
            }
            catch (Exception e)
            {
                throw new PbException(e.Message,
                    "Class:" + GetType().Name
                    + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        public async Task<ServerDto> GetServerInfoByNameAddressAsync(string nameAddress)
        {
            try
            {
                using var unitOfWork = new UnitOfWork();
                var serverList = (await unitOfWork.ServerRepository.GetAsync(p => p.NameAddress == nameAddress)).ToList();
                // Every matching row is mapped to a DTO and the first is returned, or null when
                // none match. If two rows share a name, only the first one from the query comes
                // back.
                var server = serverList.ToList()
                                .ConvertAll(new Converter<ServerList, ServerDto>(input => new ServerDto()
                                {
                                    IpAddress = input.IpAddress,
                                    NameAddress = input.NameAddress
                                })).FirstOrDefault();

                return server;

            }
            catch (Exception e)
            {
                throw new PbException(e.Message,
                    "Class:" + GetType().Name
                    + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }
    }
}
