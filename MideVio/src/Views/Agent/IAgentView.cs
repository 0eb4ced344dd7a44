/*
 * Raises LoadAgent and exposes an AgentDto list and an ErrorMessage that a handler can set.
 */
using MideVio.Models.DTO.Agent;
using System.Collections.Generic;

namespace MideVio.Views.Agent
{
    public interface IAgentView
    {
        string ErrorMessage { get; set; }
        IEnumerable<AgentDto> AgentList { get; set; }
        event EventHandler LoadAgent;
        void Show();
    }
}
