/*
 * Implements IServiceRepository over the Domain.Services.Service entity, and the constructor
 * passes its PbDbContext to the generic base unchanged.
 */
using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Services;

namespace EltaZa.DataAccessLayer.Repositories;
public class ServiceRepository : GenericRepository<Domain.Services.Service>, IServiceRepository
{
    public ServiceRepository(PbDbContext context) : base(context) { }
}
