/*
 * Exposes LogEmail records through ILogEmailRepository, relying wholly on
 * GenericRepository<LogEmail> for behavior and defining no queries of its own.
 */
using Microsoft.EntityFrameworkCore;
using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Emails;
using EltaZa.Domain.Logs;

namespace EltaZa.DataAccessLayer.Repositories;
public class LogEmailRepository : GenericRepository<LogEmail>, ILogEmailRepository
{
    public LogEmailRepository(PbDbContext context) : base(context) { }


}
