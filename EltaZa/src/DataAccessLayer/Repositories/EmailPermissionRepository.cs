using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Emails;

namespace EltaZa.DataAccessLayer.Repositories;
/// <summary>
/// EmailPermission records use GenericRepository operations only, with nothing added here.
/// </summary>
public class EmailPermissionRepository : GenericRepository<EmailPermission>, IEmailPermissionRepository
{
    /// <summary>
    /// Forwards the context to the base class.
    /// </summary>
    public EmailPermissionRepository(PbDbContext context) : base(context) { }
}
