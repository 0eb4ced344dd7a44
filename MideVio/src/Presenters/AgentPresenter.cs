/*
 * Loads every agent record, health-checks each one that has an IP address, and saves the refreshed
 * record back to the repository. The agent list lives in the view's AgentList property, and the
 * loop reads it back from there. LoadAgent runs on a pool thread, but the event handler blocks
 * until the whole pass ends.
 */
using MideVio.Models.Agent;
using MideVio.Models.DTO.Agent;
using MideVio.Models.InstallAgent;
using MideVio.Views.Agent;

namespace MideVio.Presenters;

public class AgentPresenter
{
    private readonly IAgentInfoRepository _agentInfoRepository;
    private readonly IAgentView _agentView;

    private readonly IInstallAgentModel _installAgentModel;
    public AgentPresenter(IAgentView agentView, IAgentInfoRepository agentInfoRepository, IInstallAgentModel installAgentModel)
    {
        _agentInfoRepository = agentInfoRepository;
        _agentView = agentView;
        _installAgentModel = installAgentModel;
        _agentView.LoadAgent += LoadAgent;
        _agentView.Show();
    }

    private void LoadAgent(object? sender, EventArgs e)
    {
        Task.Run(async () =>
        {
            try
            {
                _agentView.AgentList = _agentInfoRepository.GetAllAgentAsync().GetAwaiter().GetResult();
                // The loop walks the list as the view returns it after the assignment above.
                foreach (var agent in _agentView.AgentList!)
                {
                    try
                    {
                        if (agent.IpAddress == null)
                            continue;

                        // Item2 is the status text, and its wording decides IsConnect. Item1 is
                        // the record that gets saved.
                        var result = _installAgentModel.HealthCheckAsync(agent.IpAddress).GetAwaiter().GetResult();
                        agent.IsConnect = result.Item2.Contains("Service is running");

                        await _agentInfoRepository.UpdateAgentAsync(result.Item1);
                    }
                    catch (Exception tex)
                    {
                        agent.IsConnect = false;
                        _agentView.ErrorMessage = tex.Message;
                    }
                }
            }
            catch (Exception ex)
            {
                _agentView.ErrorMessage = ex.Message;
            }
        }).GetAwaiter().GetResult();
    }
}
