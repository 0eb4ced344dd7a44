/*
 * Connects a dialog view to a repository: the constructor subscribes handlers to the view's load
 * and save events before showing the dialog. Loading creates the main service record when absent,
 * otherwise shows its stored IP address; saving sends the view's address to the repository and
 * puts the result in IsSave. Each handler runs its async work on the thread pool and blocks the
 * raising thread until it ends.
 */
using MideVio.Models.DTO.ManiServiceInfo;
using MideVio.Models.MainServiceInfo;
using MideVio.Views.MainServiceInfo;
using SelbeRio.Exceptions;

namespace MideVio.Presenters;

public class MainServiceInfoPresenter
{
    private readonly IMainServiceInfoView _mainServiceInfoView;
    private readonly IMainServiceInfoRepository _mainServiceInfoRepository;

    public MainServiceInfoPresenter(IMainServiceInfoView mainServiceInfoView,
       IMainServiceInfoRepository mainServiceInfoRepository
    )
    {
        _mainServiceInfoRepository = mainServiceInfoRepository;

        _mainServiceInfoView = mainServiceInfoView;
        _mainServiceInfoView.LoadMainServiceInfo += LoadMainService;
        _mainServiceInfoView.SaveMainServiceIpAddress += SaveMainServiceIpAddress;
        _mainServiceInfoView.ShowDialog();
    }

    private void LoadMainService(object sender, EventArgs e)
    {
        // GetResult rethrows the PbException itself rather than an AggregateException, so the
        // view's event raiser receives it.
        Task.Run(async () =>
        {
            try
            {

                // A null answer counts as false, so the record is then created.
                if ((await _mainServiceInfoRepository.mainServiceExists()).GetValueOrDefault())
                {
                    var result = await _mainServiceInfoRepository.GetMainServiceInfoAsync();
                    _mainServiceInfoView.MainIpAddress = !string.IsNullOrEmpty(result.IpAddress) ? result.IpAddress : string.Empty;
                }
                else
                {
                    await _mainServiceInfoRepository.AddMainServiceAsync();
                    _mainServiceInfoView.MainIpAddress = string.Empty;
                }

            }
            catch (Exception ex)
            {
                // Passed on so the dialog can say that loading failed.
                throw new PbException(ex.Message);
            }
        }).GetAwaiter().GetResult();
    }

    private void SaveMainServiceIpAddress(object sender, EventArgs e)
    {
        Task.Run(async () =>
        {
            try
            {
                var mainServiceInfoDto = new MainServiceInfoDto()
                {
                    IpAddress = _mainServiceInfoView.MainIpAddress
                };

                // If the update throws, the assignment is skipped and IsSave keeps its earlier
                // value.
                _mainServiceInfoView.IsSave = await _mainServiceInfoRepository.UpdateMainServiceAsync(mainServiceInfoDto);
            }
            catch (Exception ex)
            {
            }
        }).GetAwaiter().GetResult();
    }
}
