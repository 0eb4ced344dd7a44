using MideVio.Models.DTO.Source;
using MideVio.Models.Source;
using EltaZa.DataAccessLayer.Repositories;
using SelbeRio.Backup.Enums;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Repository
{
    /// <summary>
    /// The sources jobs back up. The passwords are stored as the DTO holds them, already
    /// encrypted by its Set methods. A deleted source is only flagged, so the jobs that point at it
    /// keep their row.
    /// </summary>
    public class SourceRepository : ISourceRepository
    {
        public async Task<bool> AddAsync(SourceDto addSourceDto)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();
                await unitOfWork.SourceRepository.InsertAsync(new EltaZa.Domain.Sources.Source
                {
                    Name = addSourceDto.Name ?? string.Empty,
                    Type = addSourceDto.Type ?? string.Empty,
                    Address = addSourceDto.Address,
                    Username = addSourceDto.Username,
                    Password = addSourceDto.Password,
                    Port = addSourceDto.Port,
                    Protocol = addSourceDto.Protocol,
                    Brand = addSourceDto.Brand,
                    Description = addSourceDto.Description,
                    DbPassword = addSourceDto.DbPassword,
                    PasswordEnableCisco = addSourceDto.PasswordEnableCisco,
                    LocalIp = addSourceDto.LocalIp,
                    DockerType = addSourceDto.DockerType,
                    IsConnectToRemoteDocker = addSourceDto.IsConnectToRemoteDocker,
                    IsConnectToRemoteSql = addSourceDto.IsConnectToRemoteSql
                });
                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
                return true;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(AddAsync)));
            }
        }

        public async Task<IEnumerable<GetSourceDto>> GetAllAsync()
        {
            try
            {
                using var unitOfWork = new UnitOfWork();
                return (await unitOfWork.SourceRepository.GetAsync(p => !p.IsDeleteSource)).Select(input => new GetSourceDto
                {
                    SourceId = input.SourceId,
                    Name = input.Name,
                    Type = input.Type,
                    Address = input.Address ?? string.Empty,
                    Protocol = input.Protocol,
                    Brand = input.Brand,
                    Description = input.Description
                }).ToList();
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetAllAsync)));
            }
        }

        public async Task<List<GetSelectSourceDto>> GetSelectSourceAsync(SourceType sourceType)
        {
            try
            {
                using var unitOfWork = new UnitOfWork();
                var type = sourceType.ToString();
                return (await unitOfWork.SourceRepository.GetAsync(p => !p.IsDeleteSource && p.Type == type)).Select(input => new GetSelectSourceDto
                {
                    SourceId = input.SourceId,
                    Name = input.Name,
                    Type = input.Type,
                    Description = input.Description,
                    Address = input.Address,
                    Username = input.Username,
                    Password = input.Password
                }).ToList();
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetSelectSourceAsync)));
            }
        }

        public async Task<SourceDto> GetByValueAsync(int id)
        {
            try
            {
                using var unitOfWork = new UnitOfWork();
                var input = (await unitOfWork.SourceRepository.GetAsync(p => p.SourceId == id)).First();
                return new SourceDto
                {
                    SourceId = input.SourceId,
                    Name = input.Name,
                    Type = input.Type,
                    Address = input.Address,
                    Username = input.Username,
                    Password = input.Password,
                    Port = input.Port,
                    Protocol = input.Protocol,
                    Brand = input.Brand,
                    Description = input.Description,
                    DbPassword = input.DbPassword,
                    PasswordEnableCisco = input.PasswordEnableCisco,
                    LocalIp = input.LocalIp,
                    DockerType = input.DockerType,
                    IsConnectToRemoteDocker = input.IsConnectToRemoteDocker,
                    IsConnectToRemoteSql = input.IsConnectToRemoteSql
                };
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(GetByValueAsync)));
            }
        }

        public async Task<bool> UpdateAsync(SourceDto updateSourceDto)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();
                var source = (await unitOfWork.SourceRepository.GetAsync(p => p.SourceId == updateSourceDto.SourceId)).First();
                source.Name = updateSourceDto.Name ?? string.Empty;
                source.Type = updateSourceDto.Type ?? string.Empty;
                source.Address = updateSourceDto.Address;
                source.Username = updateSourceDto.Username;
                source.Password = updateSourceDto.Password;
                source.Port = updateSourceDto.Port;
                source.Protocol = updateSourceDto.Protocol;
                source.Brand = updateSourceDto.Brand;
                source.Description = updateSourceDto.Description;
                source.DbPassword = updateSourceDto.DbPassword;
                source.PasswordEnableCisco = updateSourceDto.PasswordEnableCisco;
                source.LocalIp = updateSourceDto.LocalIp;
                source.DockerType = updateSourceDto.DockerType;
                source.IsConnectToRemoteDocker = updateSourceDto.IsConnectToRemoteDocker;
                source.IsConnectToRemoteSql = updateSourceDto.IsConnectToRemoteSql;
                unitOfWork.SourceRepository.Update(source);
                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
                return true;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(UpdateAsync)));
            }
        }

        public async Task<bool> DeleteAsync(int id)
        {
            using var unitOfWork = new UnitOfWork();
            try
            {
                unitOfWork.BeginTransaction();
                var source = (await unitOfWork.SourceRepository.GetAsync(p => p.SourceId == id)).First();
                source.IsDeleteSource = true;
                unitOfWork.SourceRepository.Update(source);
                await unitOfWork.SaveAsync();
                unitOfWork.Commit();
                return true;
            }
            catch (Exception ex)
            {
                unitOfWork.Rollback();
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName(nameof(DeleteAsync)));
            }
        }
    }
}
