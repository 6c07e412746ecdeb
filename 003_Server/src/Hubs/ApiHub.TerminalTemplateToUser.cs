/*
 * Exposes terminal template, terminal screen, terminal type, printer, trade lot, unit of measure,
 * UOM category and user operations as SignalR hub methods. Each method awaits the matching service
 * and hands its result straight back to the caller. Ordering lookups first turn the wire-friendly
 * SerializableOrderCriterion list into typed OrderCriterion objects. Write methods call the
 * service first and then push a notice with the affected Guid to every other connection through
 * the IApiHubClient proxy. If a service call throws, that notice is never sent.
 */
using Microsoft.AspNetCore.SignalR;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

namespace Server.Hubs;

public partial class ApiHub : Hub<IApiHubClient>, IApiHub
{
    #region TerminalTemplate

    /// <summary>
    /// Page number, page size, search text and includes go through unchanged. Paging and matching
    /// are decided by the service, and its PaginatedResult is returned as is.
    /// </summary>
    public async Task<Shared.Common.Common.PaginatedResult<TerminalTemplate>> TerminalTemplate_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        var response = await _terminalTemplateService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        return response;
    }

    /// <summary>
    /// Whatever the service returns for an unknown id is passed back as is; the hub adds no
    /// not-found handling of its own.
    /// </summary>
    public async Task<TerminalTemplate> TerminalTemplate_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var response = await _terminalTemplateService.FindByIdAsync(id, includes);
        return response;
    }

    public async Task<TerminalTemplate> TerminalTemplate_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // The null-conditional chain yields null when the client sends no criteria, so the service
        // sees null rather than an empty list. An empty list from the client stays an empty list.
        List<OrderCriterion<TerminalTemplate>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<TerminalTemplate>(soc)).ToList();
        
        var response = await _terminalTemplateService.GetFirstAsync(orderCriteria, includes);
        return response;
    }

    /// <summary>
    /// Same criteria conversion as TerminalTemplate_GetFirstAsync; the converted criteria are what
    /// the service uses to rank records when picking the last one.
    /// </summary>
    public async Task<TerminalTemplate> TerminalTemplate_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<TerminalTemplate>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<TerminalTemplate>(soc)).ToList();
        
        var response = await _terminalTemplateService.GetLastAsync(orderCriteria, includes);
        return response;
    }

    /// <summary>
    /// currentId names the record to step from. The converted criteria are forwarded with it, so
    /// the service judges "next" within that ordering.
    /// </summary>
    public async Task<TerminalTemplate> TerminalTemplate_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<TerminalTemplate>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<TerminalTemplate>(soc)).ToList();
        
        var response = await _terminalTemplateService.GetNextAsync(currentId, orderCriteria, includes);
        return response;
    }

    /// <summary>
    /// Mirror of TerminalTemplate_GetNextAsync, stepping backwards from currentId with the same
    /// criteria conversion.
    /// </summary>
    public async Task<TerminalTemplate> TerminalTemplate_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<TerminalTemplate>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<TerminalTemplate>(soc)).ToList();
        
        var response = await _terminalTemplateService.GetPreviousAsync(currentId, orderCriteria, includes);
        return response;
    }

    /// <summary>
    /// The Guid from AddAsync is both the reply and the payload of TerminalTemplate_Created sent to
    /// the other connections. That send is not awaited, so the caller gets its reply without
    /// waiting for the broadcast.
    /// </summary>
    public async Task<Guid> TerminalTemplate_AddAsync(TerminalTemplate terminalTemplate)
    {
        var response = await _terminalTemplateService.AddAsync(terminalTemplate);
        // Notify other clients
        Clients.Others.TerminalTemplate_Created(response);
        return response;
    }

    /// <summary>
    /// Other clients receive only the Guid returned by UpdateAsync, not the changed entity. To see
    /// the new values they need another call such as TerminalTemplate_FindByIdAsync.
    /// </summary>
    public async Task<Guid> TerminalTemplate_UpdateAsync(TerminalTemplate terminalTemplate)
    {
        var response = await _terminalTemplateService.UpdateAsync(terminalTemplate);
        // Notify other clients
        Clients.Others.TerminalTemplate_Updated(response);
        return response;
    }

    /// <summary>
    /// The deleted notice carries terminalTemplate.Id, read after DeleteAsync has run. Id must be
    /// set: a null Id makes .Value throw, and the caller gets an error although the delete call
    /// already finished. The notice goes out whatever bool the service returns, false included.
    /// </summary>
    public async Task<bool> TerminalTemplate_DeleteAsync(TerminalTemplate terminalTemplate)
    {
        var response = await _terminalTemplateService.DeleteAsync(terminalTemplate);
        // Notify other clients
        Clients.Others.TerminalTemplate_Deleted(terminalTemplate.Id!.Value);
        return response;
    }


    #endregion


    #region TerminalTemplateScreen

    /// <summary>
    /// includeDeleted defaults to false and is forwarded with includes; the service's list comes
    /// back unchanged and no notice is sent.
    /// </summary>
    public async Task<List<TerminalTemplateScreen>> TerminalTemplateScreen_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var response = await _terminalTemplateScreenService.GetAllAsync(includes, includeDeleted);
        return response;
    }


    #endregion


    #region TerminalType

    /// <summary>
    /// Read-only lookup with the same includes and includeDeleted pass-through as
    /// TerminalTemplateScreen_GetAllAsync.
    /// </summary>
    public async Task<List<TerminalType>> TerminalType_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var response = await _terminalTypeService.GetAllAsync(includes, includeDeleted);
        return response;
    }


    #endregion


    #region TerminalPrinter

    public async Task<List<TerminalPrinter>> TerminalPrinter_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var response = await _terminalPrinterService.GetAllAsync(includes, includeDeleted);
        return response;
    }

    /// <summary>
    /// Hands the terminal's id and the list of printer strings to SyncAllAsync and returns the
    /// TerminalPrinter list it yields. Unlike the add, update, delete and save methods here, no
    /// notice is sent to other clients.
    /// </summary>
    public async Task<List<TerminalPrinter>> TerminalPrinter_SyncAllAsync(Guid terminalId, List<string> printers)
    {
        var response = await _terminalPrinterService.SyncAllAsync(terminalId, printers);
        return response;
    }


    #endregion


    #region TradeLot

    public async Task<List<TradeLot>> TradeLot_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var response = await _tradeLotService.GetAllAsync(includes, includeDeleted);
        return response;
    }

    /// <summary>
    /// Same pass-through paging as TerminalTemplate_GetPaginatedAsync, applied to trade lots.
    /// </summary>
    public async Task<Shared.Common.Common.PaginatedResult<TradeLot>> TradeLot_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        var response = await _tradeLotService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        return response;
    }

    public async Task<TradeLot> TradeLot_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var response = await _tradeLotService.FindByIdAsync(id, includes);
        return response;
    }

    /// <summary>
    /// Looks a trade lot up by its code string instead of its Guid; the string is forwarded
    /// unchanged.
    /// </summary>
    public async Task<TradeLot> TradeLot_FindByCodeAsync(string code, string[]? includes = null)
    {
        var response = await _tradeLotService.FindByCodeAsync(code, includes);
        return response;
    }

    /// <summary>
    /// One entry point serves both new and existing trade lots; the hub only decides which notice
    /// to broadcast after SaveAsync returns.
    /// </summary>
    public async Task<Guid> TradeLot_SaveAsync(TradeLot tradeLot)
    {
        // The flag is read before SaveAsync so it reflects the entity exactly as the client sent
        // it. A lot arriving with Id null leads to TradeLot_Created. One arriving with an Id leads
        // to TradeLot_Updated, whatever SaveAsync does to the object.
        bool isNew = !tradeLot.Id.HasValue;
        var response = await _tradeLotService.SaveAsync(tradeLot);
        // Notify other clients
        if (isNew)
        {
            Clients.Others.TradeLot_Created(response);
        }
        else
        {
            Clients.Others.TradeLot_Updated(response);
        }
        return response;
    }


    #endregion


    #region UOM

    public async Task<UOM> UOM_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var response = await _uomService.FindByIdAsync(id, includes);
        return response;
    }

    /// <summary>
    /// Unlike the other GetAll methods here, this one also takes free-text search and a UomFilter.
    /// Both may be null and are forwarded as given.
    /// </summary>
    public async Task<List<UOM>> UOM_GetAllAsync(string? search = null, Shared.Common.Filters.UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        var response = await _uomService.GetAllAsync(search, filter, includes, includeDeleted);
        return response;
    }

    /// <summary>
    /// dateTime, filter, includes and includeDeleted are forwarded unchanged; the comparison
    /// against dateTime is made by the service.
    /// </summary>
    public async Task<List<UOM>> UOM_GetUpdatedSinceAsync(DateTime dateTime, Shared.Common.Filters.UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        var response = await _uomService.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
        return response;
    }

    /// <summary>
    /// Same paging pass-through as the other GetPaginated methods, with the UomFilter added between
    /// search and includes.
    /// </summary>
    public async Task<Shared.Common.Common.PaginatedResult<UOM>> UOM_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, Shared.Common.Filters.UomFilter? filter = null, string[]? includes = null)
    {
        var response = await _uomService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
        return response;
    }

    public async Task<UOM> UOM_GetFirstAsync(Shared.Common.Filters.UomFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // Same criteria conversion as for terminal templates; here the UomFilter is passed to
        // GetFirstAsync ahead of the converted criteria.
        List<OrderCriterion<UOM>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<UOM>(soc)).ToList();
        
        var response = await _uomService.GetFirstAsync(filter, orderCriteria, includes);
        return response;
    }

    public async Task<UOM> UOM_GetLastAsync(Shared.Common.Filters.UomFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<UOM>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<UOM>(soc)).ToList();
        
        var response = await _uomService.GetLastAsync(filter, orderCriteria, includes);
        return response;
    }

    /// <summary>
    /// Same stepping as TerminalTemplate_GetNextAsync, with the UomFilter forwarded alongside
    /// currentId and the criteria.
    /// </summary>
    public async Task<UOM> UOM_GetNextAsync(Guid currentId, Shared.Common.Filters.UomFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<UOM>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<UOM>(soc)).ToList();
        
        var response = await _uomService.GetNextAsync(currentId, filter, orderCriteria, includes);
        return response;
    }

    public async Task<UOM> UOM_GetPreviousAsync(Guid currentId, Shared.Common.Filters.UomFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<UOM>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<UOM>(soc)).ToList();
        
        var response = await _uomService.GetPreviousAsync(currentId, filter, orderCriteria, includes);
        return response;
    }

    /// <summary>
    /// UOM_Created reaches the other connections only after AddAsync completes, carrying the Guid
    /// it returned.
    /// </summary>
    public async Task<Guid> UOM_AddAsync(UOM uom)
    {
        var response = await _uomService.AddAsync(uom);
        // Notify other clients
        Clients.Others.UOM_Created(response);
        return response;
    }

    /// <summary>
    /// As with terminal templates, only the Guid returned by UpdateAsync is broadcast, through
    /// UOM_Updated.
    /// </summary>
    public async Task<Guid> UOM_UpdateAsync(UOM uom)
    {
        var response = await _uomService.UpdateAsync(uom);
        // Notify other clients
        Clients.Others.UOM_Updated(response);
        return response;
    }

    /// <summary>
    /// Same rules as TerminalTemplate_DeleteAsync: uom.Id must be non-null, and UOM_Deleted goes
    /// out regardless of the returned bool.
    /// </summary>
    public async Task<bool> UOM_DeleteAsync(UOM uom)
    {
        var response = await _uomService.DeleteAsync(uom);
        // Notify other clients
        Clients.Others.UOM_Deleted(uom.Id!.Value);
        return response;
    }


    #endregion


    #region UOMCategory

    public async Task<List<UOMCategory>> UOMCategory_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var response = await _uomCategoryService.GetAllAsync(includes, includeDeleted);
        return response;
    }

    /// <summary>
    /// dateTime, includes and includeDeleted are passed through unchanged; unlike the UOM variant
    /// there is no filter parameter.
    /// </summary>
    public async Task<List<UOMCategory>> UOMCategory_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var response = await _uomCategoryService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return response;
    }


    #endregion


    #region User

    public async Task<List<User>> User_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var response = await _userService.GetAllAsync(includes, includeDeleted);
        return response;
    }

    public async Task<User> User_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var response = await _userService.FindByIdAsync(id, includes);
        return response;
    }

    public async Task<User> User_FindByUsernameAsync(string username, string[]? includes = null)
    {
        var response = await _userService.FindByUsernameAsync(username, includes);
        return response;
    }

    /// <summary>
    /// Looks a user up by pin code string; the string goes to the service unchanged, and its result
    /// is returned as is.
    /// </summary>
    public async Task<User> User_FindByPinCodeAsync(string pinCode, string[]? includes = null)
    {
        var response = await _userService.FindByPinCodeAsync(pinCode, includes);
        return response;
    }

    /// <summary>
    /// pinCode and the optional userId are forwarded as given, and the service's bool is returned
    /// without further checks.
    /// </summary>
    public async Task<bool> User_PinCodeExistsAsync(string pinCode, Guid? userId = null)
    {
        var response = await _userService.PinCodeExistsAsync(pinCode, userId);
        return response;
    }

    public async Task<List<User>> User_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var response = await _userService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return response;
    }

    public async Task<Shared.Common.Common.PaginatedResult<User>> User_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        var response = await _userService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        return response;
    }

    /// <summary>
    /// Same criteria conversion as TerminalTemplate_GetFirstAsync, typed for User so the service
    /// can order users by the requested fields.
    /// </summary>
    public async Task<User> User_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<User>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<User>(soc)).ToList();
        
        var response = await _userService.GetFirstAsync(orderCriteria, includes);
        return response;
    }

    public async Task<User> User_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<User>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<User>(soc)).ToList();
        
        var response = await _userService.GetLastAsync(orderCriteria, includes);
        return response;
    }

    public async Task<User> User_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<User>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<User>(soc)).ToList();
        
        var response = await _userService.GetNextAsync(currentId, orderCriteria, includes);
        return response;
    }

    public async Task<User> User_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        List<OrderCriterion<User>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<User>(soc)).ToList();
        
        var response = await _userService.GetPreviousAsync(currentId, orderCriteria, includes);
        return response;
    }

    /// <summary>
    /// User_AddAsync is the only write in the User region; other clients learn of the new user
    /// through User_Created, carrying the Guid from AddAsync.
    /// </summary>
    public async Task<Guid> User_AddAsync(User user)
    {
        var response = await _userService.AddAsync(user);
        // Notify other clients
        Clients.Others.User_Created(response);
        return response;
    }


    #endregion


}
