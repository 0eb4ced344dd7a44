using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Jobs;

namespace EltaZa.DataAccessLayer.Repositories;
/// <summary>
/// JobLog records use GenericRepository operations only, with nothing added here.
/// </summary>
public class JobLogRepository : GenericRepository<JobLog>, IJobLogRepository
{
    /// <summary>
    /// Forwards the context to the base class.
    /// </summary>
    public JobLogRepository(PbDbContext context) : base(context) { }
}
