using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;

namespace EltaZa.DataAccessLayer.Repositories;
/// <summary>
/// Email (SMTP settings) records use GenericRepository operations only, with nothing added here.
/// </summary>
public class EmailRepository : GenericRepository<Domain.Services.Email>, IEmailRepository
{
    /// <summary>
    /// Forwards the context to the base class.
    /// </summary>
    public EmailRepository(PbDbContext context) : base(context) { }
}
