/*
 * Reads all description-app records through a fresh UnitOfWork and maps each entity to a DTO
 * carrying Id, Title and Description; any failure is rethrown as a PbException naming the class
 * and method.
 */
using MideVio.Models.DescriptionApp;
using MideVio.Models.DTO.DescriptionApp;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Description;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Repository
{
    public class DescriptionAppRepository : IDescriptionAppRepository
    {
        public async Task<IEnumerable<DescriptionAppDto>> GetAllDescriptionApp()
        {
            try
            {
                using var unitOfWork = new UnitOfWork();
                var dataList = await unitOfWork.DescriptionAppRepository.GetAsync();
                Converter<DescriptionApp, DescriptionAppDto> convert = input =>
                {
                    return new DescriptionAppDto
                    {
                        Id = input.Id,
                        Title = input.Title,
                        Description = input.Description
                    };
                };
                // The query result is turned into a List first because ConvertAll is a List
                // method.
                return dataList.ToList().ConvertAll(convert);
            }
            catch (Exception ex)
            {
                throw new PbException(ex.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName("GetAllDescriptionApp"));
            }
        }
    }
}
