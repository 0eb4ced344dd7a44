/*
 * Gives MainService entities a repository under IMainServiceRepository, and the constructor only
 * forwards PbDbContext to GenericRepository.
 */
using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.MainService;

namespace EltaZa.DataAccessLayer.Repositories;
public class MainServiceRepository : GenericRepository<MainService>, IMainServiceRepository
{
    public MainServiceRepository(PbDbContext context) : base(context) { }
}
