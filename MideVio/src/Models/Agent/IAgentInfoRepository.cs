/*
 * Async agent store working with AgentDto, where delete and existence checks take a PC name.
 */
using MideVio.Models.DTO.Agent;

namespace MideVio.Models.Agent;

public interface IAgentInfoRepository
{
    Task<bool> AddAsync(AgentDto agentDto);
    Task<List<AgentDto>> GetAllAgentAsync();
    Task<bool> UpdateAgentAsync(AgentDto agentDto);
    Task<bool> DeleteAsync(string PcName);
    Task<bool> AgenteExists(string PcName);
}
