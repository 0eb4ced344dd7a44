/*
 * Builds a B2Client from the stored key id and application key and returns it as an
 * already-completed task, so nothing is actually awaited. Any exception thrown while constructing
 * the client is rethrown as a PbException that keeps the original message and adds a location
 * string.
 */
using B2Net;
using B2Net.Models;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace EltaZa.Transfer.BackblazeTransfer;

public class BackblazeAuthentication
{
    private readonly string _keyId;
    private readonly string _applicationKey;

    public BackblazeAuthentication(string keyId, string applicationKey)
    {
        _keyId = keyId;
        _applicationKey = applicationKey;
    }

    /// <summary>
    /// return authorized client
    /// </summary>
    /// <exception cref="PbException"></exception>
    public Task<B2Client> Authenticate()
    {
        try
        {
            var client = new B2Client(new B2Options { KeyId = _keyId, ApplicationKey = _applicationKey }, true);
            return Task.FromResult(client);
        }
        catch (Exception ex)
        {
            throw new PbException(ex.Message,
                "Class:Authenticate\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }
}
