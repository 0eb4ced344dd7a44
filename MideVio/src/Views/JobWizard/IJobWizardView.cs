/*
 * Carries one JobDto for AddJob or UpdateJob, with Message and IsSuccess for the outcome.
 */
using MideVio.Models.DTO.Job;

namespace MideVio.Views.JobWizard
{
    public interface IJobWizardView
    {
        string Message { get; set; }
        bool IsSuccess { get; set; }
        JobDto JobDto { get; set; }
        event EventHandler AddJob;
        event EventHandler UpdateJob;
        void ShowDialog();
    }
}
