using EltaZa.Domain.Sources;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface ISourceRepository : IGenericRepository<Source>
{
}
