using FluentFTP;
using System.Security.Authentication;

namespace EltaZa.Transfer.Models
{
    /// <summary>
    /// Connection settings for FluentFTP; the four timeouts are in milliseconds.
    /// </summary>
    public class FtpSettings
    {
        /// <summary>
        /// Gets or sets the FTP server address.
        /// </summary>
        public string Server { get; set; }
        /// <summary>
        /// Gets or sets the FTP port. The default port for FTP is 21.
        /// </summary>
        public int Port { get; set; } = 21;
        /// <summary>
        /// Gets or sets the username for FTP authentication.
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// Gets or sets the password for FTP authentication.
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// Gets or sets the FTP encryption mode; it defaults to Auto.  
        /// </summary>
        public FtpEncryptionMode FtpEncryptionMode { get; set; } = FtpEncryptionMode.Auto;
        /// <summary>
        /// Gets or sets the SSL/TLS protocols to be used.  
        /// </summary>
        public SslProtocols SslProtocols { get; set; }
        /// <summary>
        /// Gets or sets whether any certificate should be validated; it defaults to false.  
        /// </summary>
        public bool ValidateAnyCertificate { get; set; } = false;
        /// <summary>
        /// 120000 ms is two minutes, and the same value is the default for all four timeouts.
        /// </summary>
        public int ReadTimeout { get; set; } = 120000;
        public int ConnectTimeout { get; set; } = 120000;
        public int DataConnectionConnectTimeout { get; set; } = 120000;
        public int DataConnectionReadTimeout { get; set; } = 120000;

    }
}
