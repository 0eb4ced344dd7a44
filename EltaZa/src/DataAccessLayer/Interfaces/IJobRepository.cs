using EltaZa.Domain.Jobs;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IJobRepository : IGenericRepository<Job>
{
}
