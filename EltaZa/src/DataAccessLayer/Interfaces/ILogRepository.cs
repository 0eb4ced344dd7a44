using EltaZa.Domain.Logs;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface ILogRepository : IGenericRepository<Log>
{
}
