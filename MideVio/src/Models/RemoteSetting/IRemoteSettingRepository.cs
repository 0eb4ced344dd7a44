/*
 * Declares storage for RemoteSettingDto: add, update and fetch by an int id, plus an existence
 * check that is keyed by a remoteId string instead.
 */
using MideVio.Models.DTO.RemoteSetting;

namespace MideVio.Models.RemoteSetting
{
    public interface IRemoteSettingRepository
    {
        Task<bool> AddAsync(RemoteSettingDto remoteSettingDto);
        Task<RemoteSettingDto> GetByValueAsync(int id);
        Task<bool> UpdateAsync(RemoteSettingDto updateRemoteSettingDto);
        Task<bool> IsExistRemoteSettingAsync(string remoteId);
    }
}
