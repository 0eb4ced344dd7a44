/*
 * Stores, lists, updates and removes agent records. Each method opens its own UnitOfWork, so calls
 * share no state. Writes run inside a transaction that commits after saving and rolls back on any
 * failure, then rethrows the error as a PbException naming the class and method. Records are
 * matched by PcName for update, delete and existence checks. Values are mapped between AgentDto
 * and the Agent entity, whose Date holds the registration day that the DTO exposes as
 * RegisterDate.
 */
using MideVio.Models.Agent;
using MideVio.Models.DTO.Agent;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Agent;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Repository
{
    public class AgentInfoRepository : IAgentInfoRepository
    {
        public async Task<bool> AddAsync(AgentDto agentDto)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                // The registration day is stored as text: four-digit year, two-digit month and
                // two-digit day separated by slashes, taken from local time rather than UTC.
                var date = DateTime.Now.ToString("yyyy/MM/dd");
                unitOfWork.BeginTransaction();
                // A null IpAddress or Version is stored as an empty string, while PcName and
                // AgentType are copied as given, so a null there passes through.
                var data = new Agent
                {
                    IpAddress = agentDto.IpAddress == null ? string.Empty : agentDto.IpAddress,
                    Version = agentDto.Version == null ? string.Empty : agentDto.Version,
                    Date = date,
                    PcName = agentDto.PcName,
                    InstalledAgentType = agentDto.AgentType,
                };
                await unitOfWork.AgentRepository.InsertAsync(data);
                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
                return true;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                // Only the caught exception's message is kept, and the rollback runs before the
                // rethrow.
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName("AddAsync"));
            }
        }
        public async Task<List<AgentDto>> GetAllAgentAsync()
        {
            try
            {
                using UnitOfWork unitOfWork = new();
                var dataList = await unitOfWork.AgentRepository.GetAsync();
                return dataList.Select(input =>
                {
                    return new AgentDto
                    {
                        ID = input.ID,
                        IpAddress = input.IpAddress,
                        Version = input.Version,
                        RegisterDate = input.Date,
                        PcName = input.PcName,
                        AgentType = input.InstalledAgentType
                    };
                }).ToList();
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName("GetAllAgentAsync"));
            }
        }
        public async Task<bool> UpdateAgentAsync(AgentDto agentDto)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();
                // If several records share the PcName, only the first returned is updated.
                var data = (await unitOfWork.AgentRepository.GetAsync(x => x.PcName == agentDto.PcName)).FirstOrDefault();
                if (data is null)
                {
                    throw new Exception("Agent record not found");
                }
                // A null or empty DTO field keeps the stored value, so a partly filled DTO changes
                // only the fields it sets; PcName and Date are never changed here.
                data.IpAddress = string.IsNullOrEmpty(agentDto.IpAddress) ? data.IpAddress : agentDto.IpAddress;
                data.Version = string.IsNullOrEmpty(agentDto.Version) ? data.Version : agentDto.Version;
                data.InstalledAgentType = string.IsNullOrEmpty(agentDto.AgentType) ? data.InstalledAgentType : agentDto.AgentType;
                unitOfWork.AgentRepository.Update(data);
                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
                return true;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName("UpdateAgentAsync"));
            }
        }
        public async Task<bool> DeleteAsync(string PcName)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();
                // Single quotes are doubled so that a name such as O'Neil stays inside the SQL
                // string literal. A null name concatenates as an empty string, so the statement
                // then targets rows whose PcName is empty.
                var safePcName = PcName?.Replace("'", "''");
                // Removes every row with that PcName, whereas the update touches only the first
                // match.
                await unitOfWork.ExecuteSqlRawAsync("DELETE FROM Agent WHERE PcName = '" + safePcName + "'");
                unitOfWork.Commit();
                return true;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName("DeleteAsync"));
            }
        }
        public async Task<bool> AgenteExists(string pcName)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                var data = await unitOfWork.AgentRepository.GetAsync(x => x.PcName == pcName);
                return data.Any();
            }
            catch (Exception)
            {
                // Any failure gives false, the same answer as when no record matches.
                return false;
            }
        }
    }
}
