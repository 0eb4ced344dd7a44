using MideVio.Models.CreateKey;
using MideVio.Models.DTO.Service;
using MideVio.Models.Destination;
using MideVio.Models.Settings;
using MideVio.Presenters.Common;
using MideVio.Views.CreateKeyWizard;
using EltaZa.Crypto;
using EltaZa.Logging.Enums;
using SelbeRio.Exceptions;

namespace MideVio.Presenters;

/// <summary>
/// Wizard presenter that creates a 2048-bit RSA key pair with the BcCrypto method, may email the
/// private key, then may save it to a file and stores the public key.
/// </summary>
public class CreateKeyWizardPresenter
{
    private readonly ICreateKeyWizardView _createKeyWizardView;
    private readonly ICreateKeyModel _createKeyModel;
    private readonly ISettingRepository _settingRepository;
    private readonly IDestinationRepository _destinationRepository;

    public CreateKeyWizardPresenter(ICreateKeyWizardView createKeyWizardView, ICreateKeyModel createKeyModel, ISettingRepository settingRepository, IDestinationRepository destinationRepository)
    {
        _createKeyWizardView = createKeyWizardView;
        _createKeyModel = createKeyModel;
        _settingRepository = settingRepository;
        _destinationRepository = destinationRepository;
        _createKeyWizardView.GenerateKey += GenerateKey;
        _createKeyWizardView.ShowDialog();
    }

    private void GenerateKey(object? sender, EventArgs e)
    {
        Task.Run(async () =>
        {
            try
            {
                var crypto = CryptoData.SetCryptoMethod(CryptoData.CryptoMethod.BcCrypto);
                var keyPair = await _createKeyModel.CreateRsaKeyPair(crypto, 2048);
                // The local save and the database update happen whether or not email sending
                // is chosen; when it is chosen they wait for the email to be sent.
                if (keyPair != null)
                {
                    try
                    {
                        //For sending an email I get the email account from the email table and send an email from that account
                        var destinationUserName = await _destinationRepository.GetDestinationUserNameAsync();
                        var email = await _settingRepository.GetEmailAsync();

                        // If email sending is chosen but no sender email account is set up, the method
                        // does nothing and the wizard's result flags stay as they were.
                        if (email != null || !_createKeyWizardView.IsSendEmail)
                        {
                            if (_createKeyWizardView.IsSendEmail)
                                _createKeyWizardView.IsSuccessSendEmail = await _createKeyModel.SendEmail(email!, _createKeyWizardView.To,
                                $"Your private key, be diligent in saving this email", $"<b><p>Dear user {destinationUserName.Username} your private key is : <br /></p></b>{_createKeyModel.GetPrivateKey(crypto, keyPair)}");

                            // When email sending is chosen, the key is saved to a file and stored in
                            // the database only after the email is sent.
                            if (!_createKeyWizardView.IsSendEmail || _createKeyWizardView.IsSuccessSendEmail)
                            {
                                if (_createKeyWizardView.IsSaveToLocalPath)
                                {
                                    try
                                    {
                                        _createKeyWizardView.IsSuccessSaveToSystem =
                                            await _createKeyModel.SaveRsaPrivateKayToFile(crypto, keyPair, _createKeyWizardView.LocalPath + "\\PrivateKey.pem", true);
                                    }
                                    catch (PbException)
                                    {
                                        _createKeyWizardView.IsSuccessSaveToSystem = false;
                                    }
                                }

                                // The public key is stored only where the private key is kept too: in the
                                // email, the saved file or the app database.
                                if (_createKeyWizardView.IsSendEmail || _createKeyWizardView.IsSaveToAppDatabase || _createKeyWizardView.IsSuccessSaveToSystem)
                                    _createKeyWizardView.IsSuccessSaveToAppDatabase = await _settingRepository.UpdateCryptoServiceAsync(new UpdateCryptoServiceDto
                                    {
                                        IsGenerateCrypto = true,
                                        PublicKey = _createKeyModel.GetPublicKey(crypto, keyPair).Replace("-----BEGIN PUBLIC KEY-----", string.Empty)
                                            .Replace("-----END PUBLIC KEY-----", string.Empty).Trim(),
                                        PrivateKey = _createKeyWizardView.IsSaveToAppDatabase ? _createKeyModel.GetPrivateKey(crypto, keyPair) : null,
                                    });
                            }
                        }
                    }
                    catch (PbException)
                    {
                        _createKeyWizardView.IsSuccessSendEmail = false;
                    }
                }
            }
            catch (PbException pb)
            {
                Logger.Log(LogType.Error, "Message:" + pb.Message + "\n" + pb.Details, "697c14af-22f8-42d1-8e3e-65e26df90687");
            }
        }).GetAwaiter().GetResult();
    }
}
