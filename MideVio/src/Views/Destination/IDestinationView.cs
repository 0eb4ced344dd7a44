/*
 * Raises LoadDestinations and CalculateFreeSpace, and exposes the destination list, a string
 * SelectedDestinationId and a string-to-long CalculatedFreeSpace map.
 */
using MideVio.Models.DTO.Destination;
using SelbeRio.Backup.Enums;

namespace MideVio.Views.Destination
{
    public interface IDestinationView
    {
        string Message { get; set; }
        IEnumerable<GetDestinationsDto> DestinationList { get; set; }
        string SelectedDestinationId { get; set; }

        Dictionary<string, long> CalculatedFreeSpace { get; set; }

        event EventHandler LoadDestinations;
        event EventHandler CalculateFreeSpace;
        void Show();
    }
}
