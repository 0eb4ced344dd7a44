/*
 * Declares storage for monitor backup DTOs. AddManyAsync and ClearAsync both take a collection of
 * the same DTO type and report a bool, and the list read returns that type too.
 */
using MideVio.Models.DTO.Ippbx;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MideVio.Models.Ippbx
{
    public interface IMonitorBackupRepository
    {
        Task<bool> AddManyAsync(IEnumerable<AddMonitorBackupDto> listMonitorBackupDto);
        Task<bool> ClearAsync(IEnumerable<AddMonitorBackupDto> listMonitorBackupDto);
        Task<List<AddMonitorBackupDto>> GetMonitorBackupListAsync();
    }
}
