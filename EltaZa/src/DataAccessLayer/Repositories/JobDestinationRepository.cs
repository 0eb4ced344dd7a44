using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Jobs;

namespace EltaZa.DataAccessLayer.Repositories;
/// <summary>
/// JobDestination records use GenericRepository operations only, with nothing added here.
/// </summary>
public class JobDestinationRepository : GenericRepository<JobDestination>, IJobDestinationRepository
{
    /// <summary>
    /// Forwards the context to the base class.
    /// </summary>
    public JobDestinationRepository(PbDbContext context) : base(context) { }
}
