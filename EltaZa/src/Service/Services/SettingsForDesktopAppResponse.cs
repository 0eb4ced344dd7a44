using EltaZa.Service.Base;
using System;
using System.Collections.Generic;

namespace EltaZa.Service.Services
{
    /// <summary>
    /// The settings of every service that the access key and secret key open, one item per
    /// service. Data stays null when the reply carried no data.
    /// </summary>
    public class SettingsForDesktopAppResponse : BaseResponse
    {
        public List<SettingsForDesktopAppData>? Data { get; set; }
    }

    /// <summary>
    /// One service with its servers, e-mail settings and storages. Type is "Support" or starts
    /// with "Backup".
    /// </summary>
    public class SettingsForDesktopAppData
    {
        public Guid Id { get; set; }
        public string Title { get; set; } = string.Empty;
        public string Type { get; set; } = string.Empty;
        public string? StaticToken { get; set; }
        public DateTime ExpirationDate { get; set; }
        public List<ServerListItem> ServerList { get; set; } = new();
        public List<EmailSettingItem> GetEmails { get; set; } = new();
        public List<FtpDestinationItem> GetFtpDestinations { get; set; } = new();
        public List<TokenDestinationItem> GetGoogleDriveDestinations { get; set; } = new();
        public List<ArvanCloudDestinationItem> GetArvanCloudDestinations { get; set; } = new();
        public List<TokenDestinationItem> GetOneDriveDestinations { get; set; } = new();
        public List<BackBlazeDestinationItem> GetBackBlazeDestinations { get; set; } = new();
        public List<TokenDestinationItem> GetDropboxDestinations { get; set; } = new();
        public List<FilesIrDestinationItem> GetFilesIrDestinations { get; set; } = new();
    }

    public class ServerListItem
    {
        public string NameAddress { get; set; } = string.Empty;
        public string IpAddress { get; set; } = string.Empty;
    }

    public class EmailSettingItem
    {
        public Guid ServiceId { get; set; }
        public string? SMTPServerAddress { get; set; }
        public int PortNumber { get; set; }
        public bool EnableSSL { get; set; }
        public bool UseCredential { get; set; }
        public string? UserName { get; set; }
        public string? Password { get; set; }
        public string? EmailRecipients { get; set; }
    }

    /// <summary>
    /// MaximumUploadSpace is in megabytes in every destination item.
    /// </summary>
    public class FtpDestinationItem
    {
        public Guid Id { get; set; }
        public string? ServerAddress { get; set; }
        public int ServicePortNumber { get; set; }
        public string? UserName { get; set; }
        public string? Password { get; set; }
        public string FileStorageRootPath { get; set; } = string.Empty;
        public long MaximumUploadSpace { get; set; }
        public bool IsShowOnApps { get; set; }
    }

    /// <summary>
    /// A storage reached with OAuth tokens (Google Drive, OneDrive, Dropbox).
    /// </summary>
    public class TokenDestinationItem
    {
        public Guid Id { get; set; }
        public string? EmailAddress { get; set; }
        public string? FileStorageRootPath { get; set; }
        public string? AccessToken { get; set; }
        public string? RefreshToken { get; set; }
        public string? TokenType { get; set; }
        public string? Scope { get; set; }
        public string? IdToken { get; set; }
        public int? ExpiresIn { get; set; }
        public long MaximumUploadSpace { get; set; }
    }

    public class ArvanCloudDestinationItem
    {
        public Guid Id { get; set; }
        public string? ArvanCloudName { get; set; }
        public string? FileStorageRootPath { get; set; }
        public string? AccessKey { get; set; }
        public string? SecretKey { get; set; }
        public string? EndPointUrl { get; set; }
        public long MaximumUploadSpace { get; set; }
    }

    public class BackBlazeDestinationItem
    {
        public Guid Id { get; set; }
        public string? BackBlazeName { get; set; }
        public string? FileStorageRootPath { get; set; }
        public string? KeyId { get; set; }
        public string? MasterApplicationKey { get; set; }
        public long MaximumUploadSpace { get; set; }
    }

    public class FilesIrDestinationItem
    {
        public Guid Id { get; set; }
        public string? EmailAddress { get; set; }
        public string? FileStorageRootPath { get; set; }
        public string? AccessToken { get; set; }
        public long MaximumUploadSpace { get; set; }
    }
}
