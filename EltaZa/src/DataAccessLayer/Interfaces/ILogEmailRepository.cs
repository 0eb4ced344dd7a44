using EltaZa.Domain.Emails;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface ILogEmailRepository : IGenericRepository<LogEmail>
{
}
