using EltaZa.Domain.Jobs;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IJobDestinationRepository : IGenericRepository<JobDestination>
{
}
