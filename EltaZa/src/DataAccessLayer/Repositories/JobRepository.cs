/*
 * Serves Job entities through IJobRepository, and the constructor hands its PbDbContext to the
 * generic base.
 */
using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Jobs;

namespace EltaZa.DataAccessLayer.Repositories
{
    public class JobRepository : GenericRepository<Job>, IJobRepository
    {
        public JobRepository(PbDbContext context) : base(context) { }
    }
}
