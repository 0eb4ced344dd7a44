using EltaZa.Domain.Emails;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IEmailPermissionRepository : IGenericRepository<EmailPermission>
{
}
