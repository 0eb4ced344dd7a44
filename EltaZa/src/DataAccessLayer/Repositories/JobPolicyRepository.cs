/*
 * Provides JobPolicy data access by inheriting its operations from GenericRepository, adding
 * nothing beyond its constructor.
 */
using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Jobs;

namespace EltaZa.DataAccessLayer.Repositories
{
    public class JobPolicyRepository : GenericRepository<JobPolicy>, IJobPolicyRepository
    {
        public JobPolicyRepository(PbDbContext context) : base(context) { }
    }

}
