using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Destinations;

namespace EltaZa.DataAccessLayer.Repositories;
/// <summary>
/// Destination records use GenericRepository operations only, with nothing added here.
/// </summary>
public class DestinationRepository : GenericRepository<Destination>, IDestinationRepository
{
    /// <summary>
    /// Forwards the context to the base class.
    /// </summary>
    public DestinationRepository(PbDbContext context) : base(context) { }
}
