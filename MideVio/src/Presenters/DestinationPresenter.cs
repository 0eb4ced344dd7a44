/*
 * Lists the stored destinations and works out the free space of the one selected in the view.
 * LoadDestinations fills the view's DestinationList. CalculateFreeSpace builds a file-transfer
 * connection from the selected record and stores the result in the view's CalculatedFreeSpace,
 * keyed by destination id. Each handler blocks its event until done and reports any error through
 * Message and the log.
 */
using MideVio.Models.Destination;
using MideVio.Models.DTO.Destination;
using MideVio.Presenters.Common;
using MideVio.Views.Destination;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using EltaZa.Logging.Enums;

namespace MideVio.Presenters;

public class DestinationPresenter
{
    private readonly IDestinationView _destinationView;
    private readonly IDestinationModel _destinationModel;
    private readonly IDestinationRepository _destinationRepository;
    public DestinationPresenter(IDestinationView destinationView, IDestinationModel destinationModel, IDestinationRepository destinationRepository)
    {
        _destinationView = destinationView;
        _destinationModel = destinationModel;
        _destinationRepository = destinationRepository;
        _destinationView.LoadDestinations += LoadDestinations;
        _destinationView.CalculateFreeSpace += CalculateFreeSpace;
        _destinationView.Show();
    }

    private void CalculateFreeSpace(object? sender, EventArgs e)
    {
        Task.Run(async () =>
        {
            try
            {
                // The id comes from the view, so the view must set SelectedDestinationId before it
                // raises CalculateFreeSpace.
                var dest = await _destinationRepository.GetByValueAsync(_destinationView.SelectedDestinationId);
                // Every credential field is copied, so one options object serves any destination
                // type, and the transfer uses the fields its type needs. Enum.Parse throws if Type
                // is not a DestinationType member name, and the general catch reports that.
                var fileTransferSetting = new FileTransferOptions
                {
                    DestinationType = Enum.Parse<DestinationType>(dest.Type),
                    Address = dest.Address,
                    Username = dest.Username,
                    Password = dest.Password,
                    AccessKey = dest.AccessKey,
                    SecretKey = dest.SecretKey,
                    EndpointUrl = dest.Endpoint,
                    AccessToken = dest.AccessToken,
                    RefreshToken = dest.RefreshToken,
                    TokenType = dest.TokenType,
                    Scope = dest.Scope,
                    ExpiresIn = dest.ExpiresIn,
                    KeyId = dest.KeyId,
                    MasterApplicationKey = dest.MasterApplicationKey
                };

                var transfer = FileTransfer.FileTransferMethod(fileTransferSetting);
                // The model gets the type, the upload limit as a long, the open transfer, the id
                // and the root path, and works out the free space from them.
                var freeSpace = await _destinationModel.GetFreeSpace(Enum.Parse<DestinationType>(dest.Type),
                    Convert.ToInt64(await dest.GetMaximumUploadSpace()), transfer, dest.DestinationId,
                    dest.FileStorageRootPath);
                // The result goes under this destination's id, so values calculated earlier for
                // other destinations stay in place.
                _destinationView.CalculatedFreeSpace[dest.DestinationId] = freeSpace;
            }
            catch (PbException pb)
            {
                _destinationView.Message = pb.Message;
                Logger.Log(LogType.Error, "Message:" + pb.Message + "\n" + pb.Details, "697c14af-22f8-42d1-8e3e-65e26df90687");
            }
            catch (Exception exception)
            {
                _destinationView.Message = exception.Message;
                Logger.Log(LogType.Error,
                    $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: " +
                    Utils.GetActualAsyncMethodName("CalculateFreeSpace"), "697c14af-22f8-42d1-8e3e-65e26df90687");
            }
        }).GetAwaiter().GetResult();
    }

    private void LoadDestinations(object? sender, EventArgs e)
    {
        Task.Run(async () =>
        {
            try
            {
                // The whole list is replaced on each load. If the load fails, the view keeps its
                // previous list.
                _destinationView.DestinationList =
                    await _destinationRepository.GetAllAsync();
            }
            catch (PbException pb)
            {
                _destinationView.Message = pb.Message;
                Logger.Log(LogType.Error, "Message:" + pb.Message + "\n" + pb.Details, "697c14af-22f8-42d1-8e3e-65e26df90687");
            }
            catch (Exception exception)
            {
                _destinationView.Message = exception.Message;
                Logger.Log(LogType.Error,
                    $"Message:{exception.Message}\nClass:{GetType().Name}\nMethod: " +
                    Utils.GetActualAsyncMethodName("LoadDestinations"), "697c14af-22f8-42d1-8e3e-65e26df90687");
            }
        }).GetAwaiter().GetResult();
    }
}
