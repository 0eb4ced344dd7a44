/*
 * Opens and closes an authenticated vSphere API session to a host at a given address, keeping the
 * client and its service content between Connect and Disconnect. Failures in either call are
 * rethrown as PbException, carrying the original message plus the class and method names.
 */
using System;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using VMware.Vim;

namespace EltaZa.Backup.Esxi;

public class VmAuthentication
{
    //ctor
    public VmAuthentication(string ipAddress, string username, string password)
    {
        _ipAddress = ipAddress;
        _username = username;
        _password = password;
    }


    public VimClientImpl Connect()
    {
        try
        {
            _client = new VimClientImpl { IgnoreServerCertificateErrors = true };
            var serverUrl = $"https://{_ipAddress}/sdk";

            // Connect must come before Login, and the client targets the host's /sdk endpoint over
            // HTTPS.
            _client.Connect(serverUrl);
            _client.Login(_username, _password);
            _sic = _client.ServiceContent;

            return _client;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + GetType().Name + "\n" +
                $"Method: {Utils.GetActualAsyncMethodName()}");
        }
    }

    public bool Disconnect()
    {
        try
        {
            if (_client != null)
            {
                try
                {
                    // Errors from Logout are swallowed, so Disconnect is still attempted even if
                    // Logout throws.
                    _client.Logout();
                }
                catch
                {
                }

                _client.Disconnect();
            }

            return true;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message,
                "Class:" + GetType().Name + "\n" +
                $"Method: {Utils.GetActualAsyncMethodName()}");
        }
        finally
        {
            // The fields are cleared even when disconnecting throws, so a repeated Disconnect will
            // not reuse the old client.
            _client = null;
            _sic = null;
        }
    }

    #region Prop

    private readonly string _ipAddress;
    private readonly string _username;
    private readonly string _password;
    private VimClientImpl _client;
    private ServiceContent _sic;

    #endregion
}
