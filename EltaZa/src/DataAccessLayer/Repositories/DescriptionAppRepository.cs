using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Description;

namespace EltaZa.DataAccessLayer.Repositories;
/// <summary>
/// DescriptionApp records use GenericRepository operations only, with nothing added here.
/// </summary>
public class DescriptionAppRepository : GenericRepository<DescriptionApp>, IDescriptionAppRepository
{
    /// <summary>
    /// Forwards the context to the base class.
    /// </summary>
    public DescriptionAppRepository(PbDbContext context) : base(context) { }
}
