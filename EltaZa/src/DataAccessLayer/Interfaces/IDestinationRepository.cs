using EltaZa.Domain.Destinations;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IDestinationRepository : IGenericRepository<Destination>
{
}
