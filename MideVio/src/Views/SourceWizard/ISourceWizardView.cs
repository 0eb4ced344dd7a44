/*
 * Carries a single SourceDto and a SourceDtoList for AddSource or UpdateSource, with Message and
 * IsSuccess for the outcome.
 */
using MideVio.Models.DTO.Source;

namespace MideVio.Views.SourceWizard
{
   public interface ISourceWizardView
    {
        string Message { get; set; }
        bool IsSuccess { get; set; }
        SourceDto SourceDto { get; set; }
        List<SourceDto> SourceDtoList { get; set; }
        event EventHandler AddSource;
        event EventHandler UpdateSource;
        void ShowDialog();
    }
}
