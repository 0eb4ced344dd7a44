/*
 * Reads and writes the stored email settings, email permission entries, services and app version
 * records through a UnitOfWork, mapping between those entities and DTOs. Each public method
 * creates its own UnitOfWork, and each write follows the same order: BeginTransaction, change
 * tracked entities, SaveAsync, then Commit, with Rollback in the catch. Any failure inside a
 * method is rethrown as a PbException carrying the original message plus a "Class:...\nMethod:
 * ..." location string. The methods share no state. The only internal call chains are
 * AddServiceAsync calling HasDefaultServiceAsync and UpdateOrAddEmail falling back to AddEmail,
 * and each of those callees opens a separate UnitOfWork.
 */
using MideVio.Models.DTO.Email;
using MideVio.Models.DTO.Service;
using MideVio.Models.DTO.VersionApp;
using MideVio.Models.Settings;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System.Linq;
using EltaZa.Domain.Emails;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Services;

namespace MideVio.Repository
{
    public class SettingRepository : ISettingRepository
    {
        /// <summary>
        /// Takes a semicolon-separated list and stores one EmailPermission per non-blank entry
        /// inside one transaction. The UnitOfWork is declared before the try so the catch can still
        /// reach it for Rollback.
        /// </summary>
        public async Task AddEmailPermission(string emailRecipients)
        {
            using UnitOfWork unitOfWork = new();
            try
            {
                var emails = emailRecipients.Split(';');
                unitOfWork.BeginTransaction();
                for (int i = 0; i < emails.Length; i++)
                {
                    // Empty or whitespace-only entries are skipped; the trimmed value is used only
                    // for this test, not for storing.
                    if (emails[i].Trim().Equals(string.Empty))
                        continue;

                    EmailPermission emailPermission = new()
                    {
                        AddressEmail = emails[i],
                    };

                    // The predicate matches stored rows whose address equals this untrimmed entry,
                    // and it is handed to the repository together with the new entity.
                    await unitOfWork.EmailPermissionRepository.InsertWithCheckExistingAsync(emailPermission,
                        p => p.AddressEmail == emails[i]);
                }

                // Save and Commit run once after the loop, so if any insert throws, Commit is
                // never reached for any entry of this call.
                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
            }
            catch (Exception e)
            {
                unitOfWork.Rollback();
                // Only e.Message is carried into the new exception; the location string names this
                // class and, through Utils, the async method that failed.
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Returns every stored permission row mapped to a DTO, and an empty table yields an empty
        /// list. The UnitOfWork sits inside the try here because a read has nothing to roll back.
        /// </summary>
        public async Task<IEnumerable<GetEmailPermissionDto>> GetEmailPermissionAsync()
        {
            try
            {
                using (UnitOfWork unitOfWork = new())
                {
                    var model = await unitOfWork.EmailPermissionRepository.GetAsync();
                    // The query result is materialized with ToList before mapping, so all rows are
                    // read while the UnitOfWork is still open and the returned DTOs are new
                    // objects.
                    return model.ToList().ConvertAll(input => new GetEmailPermissionDto
                    {
                        Id = input.EmailPermissionId,
                        Email = input.AddressEmail,
                        Warning = input.IsSendWarningMsg,
                        Error = input.IsSendErrorMsg,
                        Information = input.IsSendInformationMsg,
                        Active = input.IsActiveEmail
                    });
                }
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Overwrites stored permission rows by Id with the DTO values. New entity objects are
        /// built from the DTOs rather than loaded first, so every mapped column, including the
        /// address, takes the value sent by the caller.
        /// </summary>
        public async Task UpdateEmailPermissionAsync(IEnumerable<GetEmailPermissionDto> emailPermissionsDto)
        {
            using UnitOfWork unitOfWork = new();

            try
            {
                // The projection runs once here with ToList, before the transaction begins.
                var model = emailPermissionsDto.Select(settingModel => new EmailPermission
                {
                    EmailPermissionId = settingModel.Id,
                    AddressEmail = settingModel.Email,
                    IsSendWarningMsg = settingModel.Warning,
                    IsSendErrorMsg = settingModel.Error,
                    IsSendInformationMsg = settingModel.Information,
                    IsActiveEmail = settingModel.Active
                }).ToList();

                unitOfWork.BeginTransaction();
                foreach (var emailPermission in model)
                {
                    // Each entity is passed to Update one at a time. With an empty input,
                    // SaveAsync and Commit still run, with nothing marked.
                    unitOfWork.EmailPermissionRepository.Update(emailPermission);
                }

                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
            }
            catch (Exception e)
            {
                unitOfWork.Rollback();
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Inserts a new Email settings row from the DTO, copying every field, the password
        /// included, as given. UpdateOrAddEmail also calls it when no row exists for the service.
        /// </summary>
        public async Task AddEmail(EmailDto emailDto)
        {
            using UnitOfWork unitOfWork = new();
            try
            {
                unitOfWork.BeginTransaction();

                var emailModel = new EltaZa.Domain.Services.Email
                {
                    ServiceId = emailDto.ServiceId,
                    SmtpServerAddress = emailDto.SmtpServerAddress,
                    PortNumber = emailDto.PortNumber,
                    EnableSsl = emailDto.EnableSsl,
                    UseCredential = emailDto.UseCredential,
                    UserName = emailDto.UserName,
                    Password = emailDto.Password,
                    EmailRecipients = emailDto.EmailRecipients
                };

                await unitOfWork.EmailRepository.InsertAsync(emailModel);

                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
            }
            catch (Exception e)
            {
                unitOfWork.Rollback();
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Acts as an upsert keyed on ServiceId. If a stored Email row has the same ServiceId, the
        /// first such row is overwritten with the DTO fields; otherwise the work is handed to
        /// AddEmail.
        /// </summary>
        public async Task UpdateOrAddEmail(EmailDto emailDto)
        {
            using UnitOfWork unitOfWork = new();
            try
            {
                // The lookup runs before any transaction is begun; BeginTransaction is called only
                // in the update branch.
                var emailModel =
                    (await unitOfWork.EmailRepository.GetAsync(p => p.ServiceId == emailDto.ServiceId)).ToList();
                if (emailModel.Any())
                {
                    unitOfWork.BeginTransaction();

                    // Only the first matching row is changed, so if several rows share the
                    // ServiceId, the others keep their old values. ServiceId itself is not
                    // reassigned.
                    emailModel.First().SmtpServerAddress = emailDto.SmtpServerAddress;
                    emailModel.First().PortNumber = emailDto.PortNumber;
                    emailModel.First().EnableSsl = emailDto.EnableSsl;
                    emailModel.First().UseCredential = emailDto.UseCredential;
                    emailModel.First().UserName = emailDto.UserName;
                    emailModel.First().Password = emailDto.Password;
                    emailModel.First().EmailRecipients = emailDto.EmailRecipients;

                    unitOfWork.EmailRepository.Update(emailModel.First());

                    await unitOfWork.SaveAsync();
                    unitOfWork.Commit();
                    return;
                }

                // AddEmail opens its own UnitOfWork and transaction, so this insert does not go
                // through the unitOfWork declared here. A failure there comes back already wrapped
                // as a PbException and is wrapped again by the catch below.
                await AddEmail(emailDto);
            }
            catch (Exception e)
            {
                unitOfWork.Rollback();
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Passes emailId to Delete on the EmailPermissionRepository, so the id is taken as an
        /// email permission id. The Email settings rows are not touched here.
        /// </summary>
        public async Task DeleteEmailAsync(long emailId)
        {
            using UnitOfWork unitOfWork = new();
            try
            {
                unitOfWork.BeginTransaction();
                unitOfWork.EmailPermissionRepository.Delete(emailId);
                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
            }
            catch (Exception e)
            {
                unitOfWork.Rollback();
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Returns the first stored Email settings row as a DTO, or null when none is stored. All
        /// rows are loaded and mapped before FirstOrDefault picks one, and no ServiceId filter is
        /// applied.
        /// </summary>
        public async Task<GetEmailInfoDto?> GetEmailAsync()
        {
            try
            {
                using UnitOfWork unitOfWork = new();

                var emailModel = await unitOfWork.EmailRepository.GetAsync();

                var model = emailModel.ToList().ConvertAll(input => new GetEmailInfoDto()
                {
                    SmtpServerAddress = input.SmtpServerAddress,
                    PortNumber = input.PortNumber,
                    EnableSsl = input.EnableSsl,
                    UseCredential = input.UseCredential,
                    UserName = input.UserName,
                    Password = input.Password,
                    EmailRecipients = input.EmailRecipients
                }).FirstOrDefault();

                return model;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Looks up one service by its string Id and returns its full details, keys included, or
        /// null when no service has that Id.
        /// </summary>
        public async Task<GetServiceInfoDto?> GetServiceInfoByIdAsync(string serviceId)
        {
            try
            {
                using UnitOfWork unitOfWork = new();

                // The third argument, "Emails", names the related rows that the mapping below
                // reads through input.Emails.
                var serviceModel = await unitOfWork.ServiceRepository.GetAsync(p => p.Id == serviceId, null, "Emails");

                // EmailRecipients comes from the first related Email row, or is null when the
                // service has none.
                var model = serviceModel.ToList().ConvertAll(input => new GetServiceInfoDto()
                {
                    Id = input.Id,
                    AccessKey = input.AccessKey,
                    SecretKey = input.SecretKey,
                    IsGenerateCrypto = input.IsGenerateCrypto,
                    PublicKey = input.PublicKey,
                    PrivateKey = input.PrivateKey,
                    EmailRecipients = input.Emails.FirstOrDefault()?.EmailRecipients,
                    ExpirationDate = input.ExpirationDate,
                    PbSpu = input.PbSpu,
                    PbSpr = input.PbSpr,
                    Title = input.Title,
                    Type = input.Type,
                    Token = input.Token,
                    ClientPhoneNumber = input.ClientPhoneNumber
                }).FirstOrDefault();

                return model;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Sets the crypto flag and key pair on a service found by an unfiltered query. When
        /// several services are stored, whichever comes first is the one changed, and "Service not
        /// found!" is thrown when none exists.
        /// </summary>
        public async Task<bool> UpdateCryptoServiceAsync(UpdateCryptoServiceDto dto)
        {
            using UnitOfWork unitOfWork = new();
            try
            {
                unitOfWork.BeginTransaction();

                var servicesModel = await unitOfWork.ServiceRepository.GetAsync();
                var serviceModel = servicesModel.FirstOrDefault();

                // This PbException is thrown inside the try, so the catch below wraps it again;
                // the outer exception's message is still "Service not found!".
                if (serviceModel is null)
                    throw new PbException("Service not found!", "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());

                serviceModel.IsGenerateCrypto = dto.IsGenerateCrypto;
                serviceModel.PublicKey = dto.PublicKey;
                serviceModel.PrivateKey = dto.PrivateKey;

                unitOfWork.ServiceRepository.Update(serviceModel);

                await unitOfWork.SaveAsync();
                unitOfWork.Commit();

                return true;
            }
            catch (Exception e)
            {
                unitOfWork.Rollback();
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Changes only ExpirationDate on the service matching dto.ServiceId; all other fields keep
        /// their stored values.
        /// </summary>
        public async Task<bool> UpdateLimitationServiceAsync(UpdateLimitationServiceDto dto)
        {
            using UnitOfWork unitOfWork = new();
            try
            {
                unitOfWork.BeginTransaction();

                var servicesModel = await unitOfWork.ServiceRepository.GetAsync(p => p.Id == dto.ServiceId);
                var serviceModel = servicesModel.FirstOrDefault();

                if (serviceModel is null)
                    throw new PbException("Service not found!", "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());

                serviceModel.ExpirationDate = dto.ExpirationDate;

                unitOfWork.ServiceRepository.Update(serviceModel);

                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
                return true;
            }
            catch (Exception e)
            {
                unitOfWork.Rollback();
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Inserts a new service from the DTO. The default flag is granted only when no stored
        /// service is already default. If one is, a DTO asking for IsDefault = true is stored with
        /// false; if none is, the DTO value is kept.
        /// </summary>
        public async Task<bool> AddServiceAsync(AddServiceDto addServiceDto)
        {
            using UnitOfWork unitOfWork = new();
            try
            {
                unitOfWork.BeginTransaction();

                // HasDefaultServiceAsync uses its own UnitOfWork, so this check reads outside the
                // transaction begun just above. It is waited on synchronously before the entity is
                // built.
                var hasDefaultService = HasDefaultServiceAsync().GetAwaiter().GetResult();

                // IsGenerateCrypto, PublicKey, PrivateKey and ContactFullName are not set here;
                // UpdateCryptoServiceAsync and UpdateContactFullnameAsync write them.
                var serviceModel = new Service
                {
                    Id = addServiceDto.Id,
                    AccessKey = addServiceDto.AccessKey,
                    SecretKey = addServiceDto.SecretKey,
                    ExpirationDate = addServiceDto.ExpirationDate,

                    PbSpu = addServiceDto.PbSpu,
                    PbSpr = addServiceDto.PbSpr,
                    Title = addServiceDto.Title,
                    Type = addServiceDto.Type,
                    IsDefault = hasDefaultService != true && addServiceDto.IsDefault,

                    Token = addServiceDto.Token,
                    ClientPhoneNumber = addServiceDto.ClientPhoneNumber,
                };

                await unitOfWork.ServiceRepository.InsertAsync(serviceModel);

                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
                return true;
            }
            catch (Exception e)
            {
                unitOfWork.Rollback();
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Loads the service by Id and overwrites the access and secret keys, expiration, title,
        /// type, token and client phone number. PbSpu, PbSpr, the crypto fields and IsDefault are
        /// left unchanged; SetDefaultServiceAsync is the method that changes the default flag.
        /// </summary>
        public async Task UpdateServiceAsync(UpdateServiceDto updateServiceDto)
        {
            using UnitOfWork unitOfWork = new();
            try
            {
                unitOfWork.BeginTransaction();

                var servicesModel = await unitOfWork.ServiceRepository.GetAsync(p => p.Id == updateServiceDto.Id);
                var serviceModel = servicesModel.FirstOrDefault();

                if (serviceModel is null)
                    throw new PbException("Service not found!", "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());

                serviceModel.AccessKey = updateServiceDto.AccessKey;
                serviceModel.SecretKey = updateServiceDto.SecretKey;
                serviceModel.ExpirationDate = updateServiceDto.ExpirationDate;
                serviceModel.Title = updateServiceDto.Title;
                serviceModel.Type = updateServiceDto.Type;

                serviceModel.Token = updateServiceDto.Token;
                serviceModel.ClientPhoneNumber = updateServiceDto.ClientPhoneNumber;

                unitOfWork.ServiceRepository.Update(serviceModel);

                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
            }
            catch (Exception e)
            {
                unitOfWork.Rollback();
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Returns the first version record whose Name equals appName, or null when none matches.
        /// </summary>
        public async Task<VersionAppDto?> GetAppVersionAsync(string appName)
        {
            try
            {
                using UnitOfWork unitOfWork = new();

                var serviceModel = await unitOfWork.VersionAppRepository.GetAsync(p => p.Name.Equals(appName));

                var model = serviceModel.ToList().ConvertAll(input => new VersionAppDto()
                {
                    Id = input.Id,
                    Name = input.Name,
                    Code = input.Code,
                    ReleaseDate = input.ReleaseDate,
                    IsUpdateForcible = input.IsUpdateForcible,
                    DownloadPath = input.DownloadPath
                }).FirstOrDefault();

                return model;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Builds the version entity from the DTO; the Delete and InsertAsync below are saved
        /// together by the single SaveAsync inside one transaction.
        /// </summary>
        public async Task<bool> UpdateAppVersionAsync(VersionAppDto versionAppDto)
        {
            using UnitOfWork unitOfWork = new();
            try
            {
                unitOfWork.BeginTransaction();

                var model = new EltaZa.Domain.VersionApp()
                {
                    Id = versionAppDto.Id,
                    Name = versionAppDto.Name,
                    Code = versionAppDto.Code,
                    ReleaseDate = versionAppDto.ReleaseDate,
                    IsUpdateForcible = versionAppDto.IsUpdateForcible,
                    DownloadPath = versionAppDto.DownloadPath
                };

                // The row of this Id is replaced, or added when none is stored yet (a fresh database
                // holds none until the first check).
                unitOfWork.VersionAppRepository.Delete(model.Id);
                await unitOfWork.VersionAppRepository.InsertAsync(model);

                await unitOfWork.SaveAsync();
                unitOfWork.Commit();

                return true;
            }
            catch (Exception e)
            {
                unitOfWork.Rollback();
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Returns the first service whose Type starts with "Backup", using the same full mapping
        /// as GetServiceInfoByIdAsync, or null when none matches.
        /// </summary>
        public async Task<GetServiceInfoDto?> GetBackupServiceInfoAsync()
        {
            try
            {
                using UnitOfWork unitOfWork = new();

                // StartsWith is narrower than the Contains test in HasBackupServiceAsync. A Type
                // such as "MainBackup" makes that method return true while this query finds
                // nothing.
                var serviceModel = await unitOfWork.ServiceRepository.GetAsync(p => p.Type.StartsWith("Backup"), null, "Emails");

                var model = serviceModel.ToList().ConvertAll(input => new GetServiceInfoDto()
                {
                    Id = input.Id,
                    AccessKey = input.AccessKey,
                    SecretKey = input.SecretKey,
                    IsGenerateCrypto = input.IsGenerateCrypto,
                    PublicKey = input.PublicKey,
                    PrivateKey = input.PrivateKey,
                    EmailRecipients = input.Emails.FirstOrDefault()?.EmailRecipients,
                    ExpirationDate = input.ExpirationDate,
                    PbSpu = input.PbSpu,
                    PbSpr = input.PbSpr,
                    Title = input.Title,
                    Type = input.Type,
                    Token = input.Token,
                    ClientPhoneNumber = input.ClientPhoneNumber
                }).FirstOrDefault();

                return model;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Makes the given service the only default among all stored services. For example, with A
        /// default and B and C not, calling with C's Id sets A and B to false and C to true, and
        /// all three rows are passed to Update.
        /// </summary>
        public async Task<bool> SetDefaultServiceAsync(string serviceId)
        {
            using UnitOfWork unitOfWork = new();
            try
            {
                unitOfWork.BeginTransaction();

                var servicesModel = (await unitOfWork.ServiceRepository.GetAsync()).ToList();
                // An empty table and an unknown Id throw different messages, and the catch below
                // wraps both again.
                if (!servicesModel.Any())
                    throw new PbException("No services found!");

                var service = servicesModel.FirstOrDefault(x => x.Id == serviceId);
                if (service == null)
                    throw new PbException("Service not found!");

                foreach (var m in servicesModel)
                    m.IsDefault = false;

                // Because every flag is cleared before the chosen one is set, at most one default
                // remains, even if several were set before.
                service.IsDefault = true;
                foreach (var m in servicesModel)
                    unitOfWork.ServiceRepository.Update(m);

                await unitOfWork.SaveAsync();
                unitOfWork.Commit();

                return true;
            }
            catch (Exception e)
            {
                unitOfWork.Rollback();
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Returns every service as a summary; AccessKey, SecretKey, PublicKey and PrivateKey are
        /// not copied into it. An empty table yields an empty list.
        /// </summary>
        public async Task<List<GetServiceSummaryDto>> GetAllServicesAsync()
        {
            using UnitOfWork unitOfWork = new();
            try
            {
                var servicesModel = (await unitOfWork.ServiceRepository.GetAsync()).ToList();

                var model = servicesModel.ConvertAll(input => new GetServiceSummaryDto
                {
                    Id = input.Id,
                    IsGenerateCrypto = input.IsGenerateCrypto,
                    ExpirationDate = input.ExpirationDate,
                    PbSpu = input.PbSpu,
                    PbSpr = input.PbSpr,
                    Title = input.Title,
                    Type = input.Type,
                    IsDefault = input.IsDefault,
                    Token = input.Token,
                    ClientPhoneNumber = input.ClientPhoneNumber
                });

                return model;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        public async Task<bool> HasBackupServiceAsync()
        {
            using UnitOfWork unitOfWork = new();
            try
            {
                var servicesModel = await unitOfWork.ServiceRepository.GetAsync();
                // True when any service's Type contains "Backup" anywhere. Null Types are skipped,
                // so Contains is never called on null.
                var hasBackupService = servicesModel.Any(x => x.Type != null && x.Type.Contains("Backup"));

                return hasBackupService;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        public async Task<bool> HasSupportServiceAsync()
        {
            using UnitOfWork unitOfWork = new();
            try
            {
                var servicesModel = await unitOfWork.ServiceRepository.GetAsync();
                // Runs the same test with "Support". GetTicketingInfoAsync instead needs Type to
                // equal "Support" exactly, so a Type like "SupportDesk" counts here but not there.
                var hasSupportService = servicesModel.Any(x => x.Type != null && x.Type.Contains("Support"));

                return hasSupportService;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Returns whether any stored service is flagged default, reading through its own
        /// UnitOfWork. This code never returns null; AddServiceAsync compares the result with !=
        /// true, where null would also count as no default.
        /// </summary>
        private async Task<bool?> HasDefaultServiceAsync()
        {
            using UnitOfWork unitOfWork = new();
            try
            {
                var modelsService = await unitOfWork.ServiceRepository.GetAsync();
                return modelsService.Any(x => x.IsDefault);
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Returns the Id and contact name of the first service whose Type is exactly "Support", or
        /// null when none matches.
        /// </summary>
        public async Task<TicketingDto?> GetTicketingInfoAsync()
        {
            try
            {
                using UnitOfWork unitOfWork = new();

                var servicesModel = await unitOfWork.ServiceRepository.GetAsync(p => p.Type != null && p.Type.Equals("Support"));

                var service = servicesModel.ToList().ConvertAll(input => new TicketingDto()
                {
                    Id = input.Id,
                    ContactFullname = input.ContactFullName,
                }).FirstOrDefault();

                return service;
            }
            catch (Exception e)
            {
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }

        /// <summary>
        /// Sets ContactFullName on the service matching the DTO Id and leaves every other field as
        /// stored; an unknown Id throws "Service not found!", which the catch wraps again.
        /// </summary>
        public async Task UpdateContactFullnameAsync(TicketingDto ticketingDto)
        {
            using UnitOfWork unitOfWork = new();
            try
            {
                unitOfWork.BeginTransaction();

                var servicesModel = await unitOfWork.ServiceRepository.GetAsync(p => p.Id == ticketingDto.Id);
                var serviceModel = servicesModel.FirstOrDefault();

                if (serviceModel is null)
                    throw new PbException("Service not found!", "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());

                serviceModel.ContactFullName = ticketingDto.ContactFullname;

                unitOfWork.ServiceRepository.Update(serviceModel);

                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
            }
            catch (Exception e)
            {
                unitOfWork.Rollback();
                throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
            }
        }
    }
}
