/*
 * Declares the storage operations for destination records. Reads come back as DTOs. The add method
 * reports success as a bool, and the two update methods return a plain Task.
 */
using MideVio.Models.DTO.Destination;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace MideVio.Models.Destination;

public interface IDestinationRepository
{
    Task<GetDestinationUserNameDto> GetDestinationUserNameAsync();
    /// <summary>
    /// Looks up destinations by an int job id, while the other lookups use string destination ids.
    /// </summary>
    Task<IEnumerable<GetDestinationsJobDto>> GetDestinationsJobAsync(int jobId);
    Task<IEnumerable<GetDestinationsDto>> GetAllAsync();
    Task<GetSelectDestinationDto> GetByValueAsync(string id);
    Task<List<GetSelectDestinationDto>> GetSelectDestinationAsync();
    Task<bool> AddDestinationsAsync(List<AddDestinationDto> destinationsDto);
    Task UpdateDestinationAsync(List<UpdateDestinationDto> updateDestinationsDto);
    Task<GetFtpDestinationDto> GetFtpDestinationAsync();
    Task<bool> IsExistDestinationAsync(string destinationId);
    /// <summary>
    /// This read and UpdateDestinationValidationAsync form a pair: one fetches destinations for
    /// validation, the other stores the updated records.
    /// </summary>
    Task<List<GetSelectDestinationDto>> GetDestinationsValidationAsync();
    Task UpdateDestinationValidationAsync(List<UpdateDestinationDto> updateDestinationsDto);
}
