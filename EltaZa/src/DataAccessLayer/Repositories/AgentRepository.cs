using EltaZa.DataAccessLayer.Database;
using EltaZa.DataAccessLayer.Interfaces;
using EltaZa.Domain.Agent;

namespace EltaZa.DataAccessLayer.Repositories;
/// <summary>
/// Agent records use GenericRepository operations only, with nothing added here.
/// </summary>
public class AgentRepository : GenericRepository<Agent>, IAgentRepository
{
    /// <summary>
    /// Forwards the context to the base class.
    /// </summary>
    public AgentRepository(PbDbContext context) : base(context) { }
}
