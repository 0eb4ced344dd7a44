namespace EltaZa.DataAccessLayer.Interfaces;

public interface IServiceRepository : IGenericRepository<Domain.Services.Service>
{
}
