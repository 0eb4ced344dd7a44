/*
 * Declares storage for sources keyed by an int id, plus a list filtered by SourceType; add, update
 * and delete report success as bool.
 */
using MideVio.Models.DTO.Source;
using SelbeRio.Backup.Enums;

namespace MideVio.Models.Source
{
    public interface ISourceRepository
    {
        Task<bool> AddAsync(SourceDto addSourceDto);
        Task<IEnumerable<GetSourceDto>> GetAllAsync();
        Task<List<GetSelectSourceDto>> GetSelectSourceAsync(SourceType sourceType);
        Task<SourceDto> GetByValueAsync(int id);
        Task<bool> UpdateAsync(SourceDto updateSourceDto);
        Task<bool> DeleteAsync(int id);
    }
}
