/*
 * Exposes Log entries through ILogRepository using only the operations inherited from the generic
 * repository.
 */
using Microsoft.EntityFrameworkCore;
using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Logs;

namespace EltaZa.DataAccessLayer.Repositories
{
    public class LogRepository : GenericRepository<Log>, ILogRepository
    {
        /// <summary>
        /// The context goes straight to the base class.
        /// </summary>
        public LogRepository(PbDbContext context) : base(context) { }


    }
}
