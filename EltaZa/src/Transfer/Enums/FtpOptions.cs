/*
 * Immutable settings for one FTP connection: server, credentials and port, plus optional FluentFTP
 * encryption mode, TLS protocols, certificate acceptance and timeouts, compared by value as a
 * record.
 */
using FluentFTP;
using System.Security.Authentication;

namespace EltaZa.Transfer.Enums;

public sealed record FtpOptions
{
    public string Server { get; init; }
    public string Username { get; init; }
    public string Password { get; init; }
    public int Port { get; init; }
    /// <summary>
    /// These options are nullable, so an unset option stays distinct from a zero, false or default
    /// enum value.
    /// </summary>
    public FtpEncryptionMode? FtpEncryptionMode { get; init; }
    public SslProtocols? SslProtocols { get; init; }
    public bool? ValidateAnyCertificate { get; init; }
    public int? ReadTimeout { get; init; }
    public int? ConnectTimeout { get; init; }
    public int? DataConnectionConnectTimeout { get; init; }
    public int? DataConnectionReadTimeout { get; init; }
}
