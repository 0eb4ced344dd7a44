/*
 * Adds to IBaseModel one method that takes selected destinations and returns a list of validation
 * DTOs.
 */
using MideVio.Models.Base;
using MideVio.Models.DTO.Destination;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MideVio.Models.Destination;

public interface IDestinationModel : IBaseModel
{
    Task<List<GetDestintationValidationDto>> CheckTokenValidation(IEnumerable<GetSelectDestinationDto> destinations);
}
