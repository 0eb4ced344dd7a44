/*
 * Provides Source entity access through ISourceRepository, and every operation comes from the
 * GenericRepository<Source> base class.
 */
using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Sources;

namespace EltaZa.DataAccessLayer.Repositories
{
    public class SourceRepository : GenericRepository<Source>, ISourceRepository
    {
        public SourceRepository(PbDbContext context) : base(context) { }
    }
}
