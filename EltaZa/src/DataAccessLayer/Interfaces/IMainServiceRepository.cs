using EltaZa.Domain.MainService;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IMainServiceRepository : IGenericRepository<MainService>
{
}
