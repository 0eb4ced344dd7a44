namespace EltaZa.DataAccessLayer.Interfaces;

public interface IEmailRepository : IGenericRepository<Domain.Services.Email>
{
}
