/*
 * Declares add, update and read of a single MainServiceInfoDto, fetched without a key;
 * mainServiceExists returns bool?, so null is possible as well as true and false.
 */
using MideVio.Models.DTO.ManiServiceInfo;

namespace MideVio.Models.MainServiceInfo
{
    public interface IMainServiceInfoRepository
    {
        Task<bool> AddMainServiceAsync();
        Task<bool> UpdateMainServiceAsync(MainServiceInfoDto mainServiceInfo);
        Task<bool?> mainServiceExists();
        Task<MainServiceInfoDto> GetMainServiceInfoAsync();
    }
}
