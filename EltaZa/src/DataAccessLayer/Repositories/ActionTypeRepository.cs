using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Logs;

namespace EltaZa.DataAccessLayer.Repositories;
/// <summary>
/// ActionType records use GenericRepository operations only, with nothing added here.
/// </summary>
public class ActionTypeRepository : GenericRepository<ActionType>, IActionTypeRepository
{
    /// <summary>
    /// Forwards the context to the base class.
    /// </summary>
    public ActionTypeRepository(PbDbContext context) : base(context) { }
}
