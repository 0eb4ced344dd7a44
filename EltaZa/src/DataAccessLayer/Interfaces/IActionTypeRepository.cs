using EltaZa.Domain.Logs;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IActionTypeRepository : IGenericRepository<ActionType>
{
}
