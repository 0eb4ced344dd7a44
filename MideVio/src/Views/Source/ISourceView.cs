/*
 * Lists sources and exposes an int SelectedSourceId, an EditSourceDto, and Message with IsSuccess;
 * its events load, delete and load a source for update.
 */
using MideVio.Models.DTO.Source;

namespace MideVio.Views.Source
{
    public interface ISourceView
    {
        string Message { get; set; }
        bool IsSuccess { get; set; }
        IEnumerable<GetSourceDto> SourceList { get; set; }
        int SelectedSourceId { get; set; }
        SourceDto EditSourceDto { get; set; }
        event EventHandler LoadSources;
        event EventHandler DeleteSource;
        event EventHandler LoadUpdateSource;
        void Show();
    }
}
