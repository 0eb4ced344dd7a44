using MideVio.Models.DTO.Source;
using MideVio.Models.Source;
using MideVio.Presenters.Common;
using MideVio.Views.SourceWizard;
using EltaZa.Logging.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Presenters;

/// <summary>
/// Presenter for the source add/edit wizard. It saves what the wizard's pages put into SourceDto,
/// or into SourceDtoList for the types that expand into several records (MsSql instances, VM
/// agents), and records the outcome in IsSaveDone. The passwords arrive already RSA-encrypted by
/// SourceDto.SetPassword/SetEnablePassword/SetDbPassword (BaseDto), so they are stored as given.
/// </summary>
public class SourceWizardPresenter
{
    private readonly ISourceRepository _sourceRepository;
    private readonly ISourceWizardView _sourceWizardView;

    public SourceWizardPresenter(ISourceRepository sourceRepository, ISourceWizardView sourceWizardView)
    {
        _sourceRepository = sourceRepository;
        _sourceWizardView = sourceWizardView;
        _sourceWizardView.AddSource += AddSource;
        _sourceWizardView.UpdateSource += UpdateSource;

        // ShowDialog blocks until the wizard closes, so IsSaveDone can be read once the constructor
        // returns.
        _sourceWizardView.ShowDialog();
    }

    public bool IsSaveDone { get; set; }

    private void AddSource(object? sender, EventArgs e)
    {
        try
        {
            // Reset before saving, so a failed save never leaves an earlier success showing.
            _sourceWizardView.IsSuccess = false;
            Task.Run(async () =>
            {
                // The list holds the records of a source that expands into several (MsSql, VM);
                // otherwise the single SourceDto is the record. The list outlives a change of type
                // on the first page, so it is taken only for those types.
                var sources = _sourceWizardView.SourceDto.Type is "MsSqlDatabase" or "PbVMAgent" &&
                              _sourceWizardView.SourceDtoList is { Count: > 0 }
                    ? _sourceWizardView.SourceDtoList
                    : new List<SourceDto> { _sourceWizardView.SourceDto };

                var result = true;
                foreach (var source in sources)
                {
                    source.Description ??= _sourceWizardView.SourceDto.Description;
                    result &= await _sourceRepository.AddAsync(source);
                }

                IsSaveDone = result;
                if (IsSaveDone)
                {
                    _sourceWizardView.IsSuccess = true;
                    _sourceWizardView.Message = "Source saved successfully!";
                }
            }).GetAwaiter().GetResult();
        }
        catch (PbException ex)
        {
            _sourceWizardView.Message = ex.Message;
            Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
                "697c14af-22f8-42d1-8e3e-65e26df90687");
        }
        catch (Exception ex)
        {
            _sourceWizardView.Message = ex.Message;
            Logger.Log(LogType.Error,
                $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}",
                "697c14af-22f8-42d1-8e3e-65e26df90687");
        }
    }

    private void UpdateSource(object? sender, EventArgs e)
    {
        try
        {
            _sourceWizardView.IsSuccess = false;
            Task.Run(async () =>
            {
                IsSaveDone = await _sourceRepository.UpdateAsync(_sourceWizardView.SourceDto);
                if (IsSaveDone)
                {
                    _sourceWizardView.IsSuccess = true;
                    _sourceWizardView.Message = "Source updated successfully!";
                }
            }).GetAwaiter().GetResult();
        }
        catch (PbException ex)
        {
            _sourceWizardView.Message = ex.Message;
            Logger.Log(LogType.Error, "Message:" + ex.Message + "\n" + ex.Details,
                "697c14af-22f8-42d1-8e3e-65e26df90687");
        }
        catch (Exception ex)
        {
            _sourceWizardView.Message = ex.Message;
            Logger.Log(LogType.Error,
                $"Message:{ex.Message}\nClass:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}",
                "697c14af-22f8-42d1-8e3e-65e26df90687");
        }
    }
}
