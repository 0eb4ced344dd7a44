/*
 * Reads and writes backup destination records through a UnitOfWork, turning stored entities into
 * DTOs for callers and incoming DTOs into entities. Each method creates and disposes its own
 * UnitOfWork, so calls share no state and need no particular order. The read methods filter either
 * the destination table or the job-to-destination link table with a predicate, materialize the
 * rows and map each one to a DTO, putting defaults in place of some null columns. The write
 * methods run inside an explicit transaction: begin, then insert or modify rows, save, commit, and
 * roll back on any exception. Each method rethrows failures as a PbException tagged with the class
 * and async method name.
 */
using MideVio.Models.Base;
using MideVio.Models.DTO.Destination;
using MideVio.Models.Destination;
using EltaZa.DataAccessLayer.Repositories;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MideVio.Repository
{
    /// <summary>
    /// Implements IDestinationRepository with no fields, so one instance can serve any number of
    /// calls; all database access goes through a UnitOfWork created inside each method.
    /// </summary>
    public class DestinationRepository : IDestinationRepository
    {
        /// <summary>
        /// Returns one DTO per destination linked to the given job, with connection and credential
        /// values ready for a backup run; a job with no links yields an empty sequence rather than
        /// an error.
        /// </summary>
        public async Task<IEnumerable<GetDestinationsJobDto>> GetDestinationsJobAsync(int jobId)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    // The third argument names Job and Destination alongside the link rows; the
                    // mapping below dereferences input.Destination, so that related row must come
                    // back populated.
                    var jobDestinations = await unitOfWork.JobDestinationRepository.GetAsync(p => p.JobId == jobId, null, "Job,Destination");


                    var destinationList = jobDestinations.ToList();


                    // Most string columns fall back to string.Empty and ExpiresIn falls back to 0,
                    // so consumers of this DTO never see null for them; Type and
                    // FileStorageRootPath are copied unchanged.
                    var destinationDtoList = destinationList.ConvertAll(input => new GetDestinationsJobDto()
                    {


                        Type = input.Destination.Type,
                        FileStorageRootPath = input.Destination.FileStorageRootPath,
                        ServerAddress = input.Destination.Address ?? string.Empty,
                        UserName = input.Destination.Username ?? string.Empty,
                        Password = input.Destination.Password ?? string.Empty,
                        AccessKey = input.Destination.AccessKey ?? string.Empty,
                        SecretKey = input.Destination.SecretKey ?? string.Empty,
                        Endpoint = input.Destination.EndpointUrl ?? string.Empty,
                        AccessToken = input.Destination.AccessToken ?? string.Empty,
                        RefreshToken = input.Destination.RefreshToken ?? string.Empty,
                        TokenType = input.Destination.TokenType ?? string.Empty,
                        Scope = input.Destination.Scope ?? string.Empty,
                        IdToken = input.Destination.IdToken ?? string.Empty,
                        ExpiresIn = input.Destination.ExpiresIn ?? 0,
                        KeyId = input.Destination.KeyId ?? string.Empty,
                        MasterApplicationKey = input.Destination.MasterApplicationKey ?? string.Empty

                    });

                    return destinationDtoList;
                }
            }
            catch (Exception ex)
            {
                // The try encloses the using block, so the UnitOfWork is already disposed when
                // this runs; only the original message is carried over, plus a location string
                // built from the class name and the resolved async method name.
                throw new PbException(ex.Message,
               $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }

        }

        /// <summary>
        /// Looks up destinations whose Type equals the WeldetorCloud enum name and returns the
        /// username of the first one found.
        /// </summary>
        public async Task<GetDestinationUserNameDto> GetDestinationUserNameAsync()
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    // Type is stored as text, so the enum is compared through ToString; renaming
                    // the enum member would stop this filter from matching existing rows.
                    var destinations = await unitOfWork.DestinationRepository.GetAsync(p => p.Type == DestinationType.WeldetorCloud.ToString(), null, "");
                    var destinationList = destinations.ToList();

                    var destinationDtoList = destinationList.ConvertAll(input => new GetDestinationUserNameDto()
                    {
                        Username = input.Username

                    });

                    // First throws when no WeldetorCloud destination exists, and the catch below
                    // converts that into a PbException instead of returning null.
                    return destinationDtoList.First();
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
               $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }

        }

        /// <summary>
        /// Lists every destination not flagged IsDeleteDestination, shaped for display rather than
        /// for connecting.
        /// </summary>
        public async Task<IEnumerable<GetDestinationsDto>> GetAllAsync()
        {
            try
            {
                // The using declaration keeps the UnitOfWork alive until the method returns, so it
                // is disposed after the mapping has run.
                using var unitOfWork = new UnitOfWork();
                var destinations = await unitOfWork.DestinationRepository.GetAsync(p => p.IsDeleteDestination == false, null, "");

                var destinationList = destinations.ToList();

                var destinationDtoList = destinationList.ConvertAll(input => new GetDestinationsDto()
                {
                    DestinationId = input.DestinationId,
                    Name = input.Name,
                    Type = input.Type,
                    Address = input.Address?.Replace("http://", "") ?? input.EndpointUrl ?? "---",
                    FileStorageRootPath = input.FileStorageRootPath,
                    FreeSpace = "No Calculate",
                    IsTokenValid = input.IsTokenValid,
                    DateOfValidation = input.DateOfValidation
                });

                return destinationDtoList;
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
               $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }

        }

        /// <summary>
        /// Fetches the destination with the given id and maps all its connection, token and quota
        /// fields; when no row matches, First throws and the caller receives a PbException rather
        /// than null.
        /// </summary>
        public async Task<GetSelectDestinationDto?> GetByValueAsync(string id)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {

                    // No IsDeleteDestination filter is applied here, so a flagged row can still be
                    // returned by id.
                    var destinations = await unitOfWork.DestinationRepository.GetAsync(p => p.DestinationId == id, null, "");
                    var destinationList = destinations.ToList();
                    // A null ExpiresIn becomes 3599; any stored value, including 0, is passed
                    // through unchanged.
                    var destinationDtoList = destinationList.ConvertAll(input => new GetSelectDestinationDto()
                    {
                        Type = input.Type,
                        Name = input.Name,
                        Address = input.Address,
                        Username = input.Username,
                        Password = input.Password,
                        AccessKey = input.AccessKey,
                        SecretKey = input.SecretKey,
                        Endpoint = input.EndpointUrl,
                        AccessToken = input.AccessToken,
                        TokenType = input.TokenType,
                        ExpiresIn = input.ExpiresIn ?? 3599,
                        RefreshToken = input.RefreshToken,
                        Scope = input.Scope,
                        DestinationId = input.DestinationId,
                        FileStorageRootPath = input.FileStorageRootPath,
                        MaximumUploadSpace = input.MaximumUploadSpace,
                        KeyId = input.KeyId, //B2
                        MasterApplicationKey = input.MasterApplicationKey, //B2
                        IsTokenValid = input.IsTokenValid,
                        DateOfValidation = input.DateOfValidation
                    });


                    return destinationDtoList.First();

                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
               $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        /// <summary>
        /// Returns full DTOs for destinations that are marked Selectable and not flagged
        /// IsDeleteDestination; an empty list is returned when none qualify.
        /// </summary>
        public async Task<List<GetSelectDestinationDto>> GetSelectDestinationAsync()
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var destinations = await unitOfWork.DestinationRepository.GetAsync(p => p.Selectable && !p.IsDeleteDestination, null, "");

                    var destinationList = destinations.ToList();

                    // Same mapping as GetByValueAsync and GetDestinationsValidationAsync; a field
                    // added to GetSelectDestinationDto has to be mapped in all three places.
                    var destinationDtoList = destinationList.ConvertAll(input => new GetSelectDestinationDto()
                    {
                        Type = input.Type,
                        Name = input.Name,
                        Address = input.Address,
                        Username = input.Username,
                        Password = input.Password,
                        AccessKey = input.AccessKey,
                        SecretKey = input.SecretKey,
                        Endpoint = input.EndpointUrl,
                        AccessToken = input.AccessToken,
                        TokenType = input.TokenType,
                        ExpiresIn = input.ExpiresIn ?? 3599,
                        RefreshToken = input.RefreshToken,
                        Scope = input.Scope,
                        DestinationId = input.DestinationId,
                        FileStorageRootPath = input.FileStorageRootPath,
                        MaximumUploadSpace = input.MaximumUploadSpace,
                        KeyId = input.KeyId, //B2
                        MasterApplicationKey = input.MasterApplicationKey, //B2
                        IsTokenValid = input.IsTokenValid,
                        DateOfValidation = input.DateOfValidation
                    });

                    return destinationDtoList;
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
               $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        /// <summary>
        /// Inserts one new destination per DTO inside one transaction and returns true on success;
        /// a failure rolls back every insert from this call and throws instead of returning false.
        /// </summary>
        public async Task<bool> AddDestinationsAsync(List<AddDestinationDto> destinationsDto)
        {
            // The using encloses the try so that Rollback in the catch still runs against a live
            // UnitOfWork.
            using (var unitOfWork = new UnitOfWork())
            {
                try
                {
                    // The transaction must begin before any insert so that SaveAsync and Commit
                    // cover the whole batch.
                    unitOfWork.BeginTransaction();
                    // Select is deferred, so these entities are only built while the foreach below
                    // enumerates them; DestinationId is taken from the DTO's Id converted to a
                    // string.
                    var destinations = destinationsDto.Select(addDestinationDto => new EltaZa.Domain.Destinations.Destination()
                    {
                        DestinationId = addDestinationDto.Id.ToString(),
                        Name = addDestinationDto.Name,
                        Type = addDestinationDto.Type,
                        FileStorageRootPath = addDestinationDto.FileStorageRootPath,
                        MaximumUploadSpace = addDestinationDto.MaximumUploadSpace,
                        Address = addDestinationDto.Address,
                        ServicePortNumber = addDestinationDto.ServicePortNumber,
                        Username = addDestinationDto.Username,
                        Password = addDestinationDto.Password,
                        EmailAddress = addDestinationDto.EmailAddress,
                        AccessToken = addDestinationDto.AccessToken,
                        RefreshToken = addDestinationDto.RefreshToken,
                        TokenType = addDestinationDto.TokenType,
                        Scope = addDestinationDto.Scope,
                        ExpiresIn = addDestinationDto.ExpiresIn,
                        AccessKey = addDestinationDto.AccessKey,
                        SecretKey = addDestinationDto.SecretKey,
                        EndpointUrl = addDestinationDto.EndpointUrl,
                        Protocol = addDestinationDto.Protocol,
                        Description = addDestinationDto.Description,
                        KeyId = addDestinationDto.KeyId,
                        MasterApplicationKey = addDestinationDto.MasterApplicationKey,
                        Selectable = addDestinationDto.Selectable
                    });


                    // An empty input list performs no inserts, yet still saves, commits and
                    // returns true.
                    foreach (var destination in destinations)
                    {
                        await unitOfWork.DestinationRepository.InsertAsync(destination);
                    }


                    // SaveAsync runs once for the whole batch, before Commit; reversing the two
                    // would commit a transaction that holds none of the inserts.
                    await unitOfWork.SaveAsync();
                    unitOfWork.Commit();

                    return true;
                }
                catch (Exception ex)
                {
                    unitOfWork.Rollback();
                    throw new PbException(ex.Message,
                          $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
                }
            }
        }

        /// <summary>
        /// Applies credential, token, quota and port changes to existing destinations matched by
        /// id; ids with no matching row are skipped silently.
        /// </summary>
        public async Task UpdateDestinationAsync(
   List<UpdateDestinationDto> updateDestinationsDto)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                try
                {


                    unitOfWork.BeginTransaction();

                    // Each lookup converts dto.Id to a string to compare with DestinationId,
                    // matching how AddDestinationsAsync stores the id.
                    foreach (var dto in updateDestinationsDto)
                    {
                        var destinationFromDb = (await unitOfWork.DestinationRepository
                            .GetAsync(p => p.DestinationId == dto.Id.ToString(), null, ""))
                            .FirstOrDefault();

                        // Only the fields assigned below are overwritten, and null DTO values
                        // overwrite stored values too; Name, Type, Address, Username, AccessKey,
                        // FileStorageRootPath, Protocol, Description and the validation fields
                        // keep what is stored.
                        if (destinationFromDb != null)
                        {
                            destinationFromDb.MaximumUploadSpace = dto.MaximumUploadSpace;
                            destinationFromDb.ServicePortNumber = dto.ServicePortNumber;
                            destinationFromDb.Password = dto.Password;
                            destinationFromDb.AccessToken = dto.AccessToken;
                            destinationFromDb.RefreshToken = dto.RefreshToken;
                            destinationFromDb.TokenType = dto.TokenType;
                            destinationFromDb.Scope = dto.Scope;
                            destinationFromDb.IdToken = dto.IdToken;
                            destinationFromDb.ExpiresIn = dto.ExpiresIn;
                            destinationFromDb.SecretKey = dto.SecretKey;
                            destinationFromDb.EndpointUrl = dto.EndpointUrl;
                            destinationFromDb.KeyId = dto.KeyId;
                            destinationFromDb.MasterApplicationKey = dto.MasterApplicationKey;
                            destinationFromDb.Selectable = dto.Selectable;

                            unitOfWork.DestinationRepository.Update(destinationFromDb);
                            // Saving per item sends changes to the database as the loop goes, but
                            // they stay inside the open transaction, so an exception on a later
                            // item rolls back the earlier ones as well.
                            await unitOfWork.SaveAsync();
                        }
                    }
                    // Commit runs only after every DTO has been processed; an empty list commits a
                    // transaction with no changes.
                    unitOfWork.Commit();

                    return;
                }
                catch (Exception ex)
                {
                    // Rollback runs before the exception is wrapped, so a partly applied batch
                    // leaves nothing behind.
                    unitOfWork.Rollback();
                    throw new PbException(ex.Message,
                        $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
                }
            }
        }

        /// <summary>
        /// Returns connection details of the first WeldetorCloud destination, or null when there is
        /// none, because FirstOrDefault is used here where GetDestinationUserNameAsync uses First.
        /// </summary>
        public async Task<GetFtpDestinationDto?> GetFtpDestinationAsync()
        {

            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var destinations = await unitOfWork.DestinationRepository.GetAsync(p => p.Type == DestinationType.WeldetorCloud.ToString(), null, "");
                    var destinationList = destinations.ToList();

                    // A null ServicePortNumber becomes 0, and null Address, Username and Password
                    // become empty strings; FileStorageRootPath and MaximumUploadSpace are copied
                    // unchanged.
                    var destinationDtoList = destinationList.ConvertAll(input => new GetFtpDestinationDto()
                    {
                        DestinationId = input.DestinationId,
                        Address = input.Address ?? string.Empty,
                        ServicePortNumber = input.ServicePortNumber ?? 0,
                        Username = input.Username ?? string.Empty,
                        Password = input.Password ?? string.Empty,
                        FileStorageRootPath = input.FileStorageRootPath,
                        MaximumUploadSpace = input.MaximumUploadSpace
                    });

                    return destinationDtoList.FirstOrDefault();

                }

            }

            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }

        }

        /// <summary>
        /// Reports whether any row has the given id; rows flagged IsDeleteDestination still count,
        /// because no deletion filter is applied.
        /// </summary>
        public async Task<bool> IsExistDestinationAsync(string destinationId)
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    var destination = await unitOfWork.DestinationRepository.GetAsync(p => p.DestinationId == destinationId, null, "");
                    return destination.Any();
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
                    $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        /// <summary>
        /// Returns full DTOs for destinations that are Selectable, not flagged IsDeleteDestination,
        /// and of any type except WeldetorCloud.
        /// </summary>
        public async Task<List<GetSelectDestinationDto>> GetDestinationsValidationAsync()
        {
            try
            {
                using (var unitOfWork = new UnitOfWork())
                {
                    // The Type check compares against the enum's name as text, the same form used
                    // by the WeldetorCloud lookups above.
                    var destinations = await unitOfWork.DestinationRepository.GetAsync(p =>
                        p.Selectable && !p.IsDeleteDestination && p.Type != DestinationType.WeldetorCloud.ToString(), null, "");

                    var destinationList = destinations.ToList();

                    var destinationDtoList = destinationList.ConvertAll(input => new GetSelectDestinationDto()
                    {
                        Type = input.Type,
                        Name = input.Name,
                        Address = input.Address,
                        Username = input.Username,
                        Password = input.Password,
                        AccessKey = input.AccessKey,
                        SecretKey = input.SecretKey,
                        Endpoint = input.EndpointUrl,
                        AccessToken = input.AccessToken,
                        TokenType = input.TokenType,
                        ExpiresIn = input.ExpiresIn ?? 3599,
                        RefreshToken = input.RefreshToken,
                        Scope = input.Scope,
                        DestinationId = input.DestinationId,
                        FileStorageRootPath = input.FileStorageRootPath,
                        MaximumUploadSpace = input.MaximumUploadSpace,
                        KeyId = input.KeyId, //B2
                        MasterApplicationKey = input.MasterApplicationKey, //B2
                        IsTokenValid = input.IsTokenValid,
                        DateOfValidation = input.DateOfValidation
                    });

                    return destinationDtoList;
                }
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message,
             $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
            }
        }

        /// <summary>
        /// Records validation results on destinations matched by id, writing only Selectable,
        /// IsTokenValid and DateOfValidation and leaving every credential field untouched.
        /// </summary>
        public async Task UpdateDestinationValidationAsync(
   List<UpdateDestinationDto> updateDestinationsDto)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                try
                {


                    unitOfWork.BeginTransaction();

                    foreach (var dto in updateDestinationsDto)
                    {
                        var destinationFromDb = (await unitOfWork.DestinationRepository
                            .GetAsync(p => p.DestinationId == dto.Id.ToString(), null, ""))
                            .FirstOrDefault();

                        // A missing id is skipped without error; found rows are saved one at a
                        // time inside the shared transaction, as in UpdateDestinationAsync.
                        if (destinationFromDb != null)
                        {
                            destinationFromDb.Selectable = dto.Selectable;
                            destinationFromDb.IsTokenValid = dto.IsTokenValid;
                            destinationFromDb.DateOfValidation = dto.DateOfValidation;
                            unitOfWork.DestinationRepository.Update(destinationFromDb);
                            await unitOfWork.SaveAsync();
                        }
                    }
                    // Commit runs only after all DTOs are handled; any exception before it reaches
                    // the catch, which rolls back all of this call's changes.
                    unitOfWork.Commit();

                    return;
                }
                catch (Exception ex)
                {
                    unitOfWork.Rollback();
                    throw new PbException(ex.Message,
                        $"Class:{GetType().Name}\nMethod: {Utils.GetActualAsyncMethodName()}");
                }
            }
        }
    }
}
