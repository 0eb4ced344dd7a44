/*
 * Manages a list of sources: it loads all of them, loads one for editing and deletes the selected
 * one. Each handler reads the selected ID from the view or fills a property on it, and blocks on
 * Task.Run until the repository call ends. On any exception it shows the message and logs it, with
 * details for PbException and with class and method name for others.
 */
using MideVio.Models.Source;
using MideVio.Presenters.Common;
using MideVio.Views.Source;
using EltaZa.Logging.Enums;
using SelbeRio.Exceptions;
using System;
using System.Threading.Tasks;
using Utils = SelbeRio.Common.Utils;

namespace MideVio.Presenters;

public class SourcePresenter
{
    private readonly ISourceView _sourceView;

    private readonly ISourceRepository _sourceRepository;

    /// <summary>
    /// Handlers are attached before Show, so events the view raises from then on reach them.
    /// </summary>
    public SourcePresenter(ISourceView sourceView, ISourceRepository sourceRepository)
    {
        _sourceView = sourceView;
        _sourceRepository = sourceRepository;
        _sourceView.LoadSources += LoadSources;
        _sourceView.DeleteSource += DeleteSource;
        _sourceView.LoadUpdateSource += LoadUpdateSource;
        _sourceView.Show();
    }

    private void LoadUpdateSource(object? sender, EventArgs e)
    {
        Task.Run(async () =>
            {
                try
                {
                    // Loads the source whose ID the view holds in SelectedSourceId, which has to
                    // be set before this event is raised.
                    _sourceView.EditSourceDto = await _sourceRepository.GetByValueAsync(_sourceView.SelectedSourceId);
                }
                catch (PbException ex)
                {
                    _sourceView.Message = ex.Message;
                    Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
                catch (Exception ex)
                {
                    _sourceView.Message = ex.Message;
                    Logger.Log(LogType.Error, $"Message:{ex.Message}\n" +
                                              $"Class:{GetType().Name}\n" +
                                              $"Method: {Utils.GetActualAsyncMethodName()}",
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
            })
            .GetAwaiter()
            .GetResult();
    }

    private void DeleteSource(object? sender, EventArgs e)
    {
        Task.Run(async () =>
            {
                // Reset before the try so a failed delete leaves IsSuccess false.
                _sourceView.IsSuccess = false;
                try
                {
                    // A false result from DeleteAsync leaves the list, flag and message as they
                    // are; only a successful delete reloads the full list from the repository.
                    if (await _sourceRepository.DeleteAsync(_sourceView.SelectedSourceId))
                    {
                        _sourceView.SourceList = await _sourceRepository.GetAllAsync();
                        _sourceView.IsSuccess = true;
                        _sourceView.Message = "Source deleted successfully";
                    }
                }
                catch (PbException ex)
                {
                    _sourceView.Message = ex.Message;
                    Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
                catch (Exception ex)
                {
                    _sourceView.Message = ex.Message;
                    Logger.Log(LogType.Error, $"Message:{ex.Message}\n" +
                                              $"Class:{GetType().Name}\n" +
                                              $"Method: {Utils.GetActualAsyncMethodName()}",
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
            })
            .GetAwaiter()
            .GetResult();
    }

    private void LoadSources(object? sender, EventArgs e)
    {
        Task.Run(async () =>
            {
                try
                {
                    // Replaces the whole list; on failure the previous list stays and only the
                    // message changes.
                    _sourceView.SourceList = await _sourceRepository.GetAllAsync();
                }
                catch (PbException ex)
                {
                    _sourceView.Message = ex.Message;
                    Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
                catch (Exception ex)
                {
                    _sourceView.Message = ex.Message;
                    Logger.Log(LogType.Error, $"Message:{ex.Message}\n" +
                                              $"Class:{GetType().Name}\n" +
                                              $"Method: {Utils.GetActualAsyncMethodName()}",
                        "697c14af-22f8-42d1-8e3e-65e26df90687");
                }
            })
            .GetAwaiter()
            .GetResult();
    }
}
