using EltaZa.Domain.Agent;

namespace EltaZa.DataAccessLayer.Interfaces;

public interface IAgentRepository : IGenericRepository<Agent>
{
}
