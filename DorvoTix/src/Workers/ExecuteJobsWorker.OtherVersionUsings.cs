using DocumentFormat.OpenXml.Drawing.Diagrams;
using Google.Protobuf.WellKnownTypes;
using Microsoft.AspNetCore.Http;
using MsBox.Avalonia.Enums;
using MideVio.Data;
using MideVio.Models.DTO.Destination;
using MideVio.Models.DTO.Fingerprint;
using MideVio.Models.DTO.Job;
using MideVio.Models.DTO.JobLog;
using MideVio.Models.DTO.Service;
using MideVio.Models.Job;
using MideVio.Models.Settings;
using MideVio.Presenters.Common;
using MideVio.Presenters.Common.Storages.Ftp;
using DorvoTix.Helper;
using EltaZa;
using EltaZa.Compression;
using EltaZa.Logging.Enums;
using EltaZa.Service.Jobs;
using EltaZa.Telegram;
using EltaZa.Telegram.Requests;
using EltaZa.Transfer;
using EltaZa.Transfer.Enums;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using static SelbeRio.Backup.Enums.Enums;
using static SelbeRio.Backup.Enums.Enums.JobInfoEnums;


#if Windows
using MideVio.Models.Driver;
using MideVio.Presenters.Windows.Volume_Shadow.Requester;
using System.Management;
using static MideVio.Presenters.Launcher.Launcher;
using static MideVio.Presenters.Common.UseCasesDesktopApp;
using AliasTuple = (string Alias, string Address, string Username, string Password, string? Port);
using UploadTuple = (bool Success, string Address);
#else
using DownloadTuple = (bool succeeded, string TempOrRealDownloadDir, Step downloaderStepNameInformation);
using MideVio.Presenters.Linux.FileSystemProcessor;
#endif

namespace DorvoTix.Workers
{
    public partial class ExecuteJobsWorker : BackgroundService
    {

    }
}
