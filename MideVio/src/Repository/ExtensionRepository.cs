/*
 * Stores and lists extension items through a unit of work opened on each call. Adding looks up the
 * group named "User Defined" and inserts the new item under it inside a transaction. Listing loads
 * every item with its group and flattens each one into a DTO. Both methods rewrap any exception as
 * a PbException that carries the class and method name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MideVio.Models.DTO.Extension;
using MideVio.Models.Extension;
using EltaZa.DataAccessLayer.Repositories;
using EltaZa.Domain.Extensions;
using SelbeRio.Common;
using SelbeRio.Exceptions;

namespace MideVio.Repository;

public class ExtensionRepository : IExtensionRepository
{
    private const string ExtensionGroupName = "User Defined";
    public async Task<bool> AddExtensionAsync(AddExtensionDto addExtensionDto)
    {
        using var unitOfWork = new UnitOfWork();
        try
        {
            // First throws when no group has this name, so the add then fails with a PbException
            // instead of creating the group.
            var extensionGroupId = (await unitOfWork.ExtensionGroupRepository.GetAsync(p => p.ExtensionGroupName.Equals(ExtensionGroupName))).First().ExtensionGroupId;
            var extensionItem = new ExtensionItem
            {
                ExtensionGroupId = extensionGroupId,
                ExtensionItemName = addExtensionDto.ExtensionItemName,
                ExtensionItemFile = addExtensionDto.ExtensionItemFile
            };
            unitOfWork.BeginTransaction();
            await unitOfWork.ExtensionItemRepository.InsertAsync(extensionItem);
            await unitOfWork.SaveAsync();
            // Commit follows SaveAsync, so a failed save never commits. Failures surface as
            // exceptions, so the method never returns false.
            unitOfWork.Commit();
            return true;
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

    public async Task<List<GetExtensionDto>> GetAllExtensionAsync()
    {
        try
        {
            using (var unitOfWork = new UnitOfWork())
            {
                // Requests the ExtensionGroup navigation so that each item's group name can be
                // read in the conversion below.
                var model = await unitOfWork.ExtensionItemRepository.GetAsync(includeProperties: "ExtensionGroup");
                var getExtensionDto = model.ToList().ConvertAll((input) =>
                {
                    return new GetExtensionDto
                    {
                        ExtensionGroupName = input.ExtensionGroup.ExtensionGroupName,
                        ExtensionItemName = input.ExtensionItemName,
                        ExtensionItemFile = input.ExtensionItemFile
                    };
                });
                return getExtensionDto;

            }
        }
        catch (Exception e)
        {
            throw new PbException(e.Message, "Class:" + GetType().Name + "\nMethod: " + Utils.GetActualAsyncMethodName());
        }
    }

}
