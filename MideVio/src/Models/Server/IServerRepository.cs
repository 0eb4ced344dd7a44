/*
 * Declares add and update of ServerDto, plus an existence check and a lookup that are both keyed
 * by a nameAddress string.
 */
using MideVio.Models.DTO.Server;

namespace MideVio.Models.Server
{
    public interface IServerRepository
    {
        Task<bool> AddAsync(ServerDto serverDto);
        Task<bool> UpdateAsync(ServerDto serverDto);
        Task<bool> ServerListExists(string nameAddress);
        Task<ServerDto> GetServerInfoByNameAddressAsync(string nameAddress);
    }
}
