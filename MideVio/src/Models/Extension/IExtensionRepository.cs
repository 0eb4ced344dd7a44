/*
 * Lists all extensions as DTOs and adds one extension at a time, reporting the add as a bool.
 */
using MideVio.Models.DTO.Extension;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MideVio.Models.Extension
{
    public interface IExtensionRepository
    {
        Task<List<GetExtensionDto>> GetAllExtensionAsync();
        Task<bool> AddExtensionAsync(AddExtensionDto addExtensionDto);
    }
}
