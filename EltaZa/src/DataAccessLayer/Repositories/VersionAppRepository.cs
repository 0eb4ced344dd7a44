/*
 * Wraps VersionApp entities from the root Domain namespace in IVersionAppRepository through
 * inherited generic repository operations.
 */
using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain;

namespace EltaZa.DataAccessLayer.Repositories;
public class VersionAppRepository : GenericRepository<VersionApp>, IVersionAppRepository
{
    public VersionAppRepository(PbDbContext context) : base(context) { }
}
