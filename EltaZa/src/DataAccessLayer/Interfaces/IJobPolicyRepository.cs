using EltaZa.Domain.Jobs;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IJobPolicyRepository : IGenericRepository<JobPolicy>
{
}
