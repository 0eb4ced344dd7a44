/*
 * Exposes a single read that returns every DescriptionAppDto at once, with no filter or paging.
 */
using MideVio.Models.DTO.DescriptionApp;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MideVio.Models.DescriptionApp;

public interface IDescriptionAppRepository
{
    Task<IEnumerable<DescriptionAppDto>> GetAllDescriptionApp();
}
