using EltaZa.Domain.Jobs;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IJobLogRepository : IGenericRepository<JobLog>
{
}
