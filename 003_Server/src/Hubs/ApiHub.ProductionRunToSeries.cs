/*
 * Exposes production-run, status lookup, role and series operations as SignalR hub methods on the
 * partial ApiHub class, and each method hands its arguments to one injected service field. Read
 * methods return the service result unchanged. Mutating methods await the service first and only
 * then notify every other connection through Clients.Others. So if the service throws, the
 * exception reaches the caller and no notification goes out. Any change inside a production run
 * (its supplies, products, replenishments, batches, boxes or pallets) is announced as
 * ProductionRun_Updated with the parent run's id rather than as an event of its own.
 */
using System.Linq;
using Microsoft.AspNetCore.SignalR;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

namespace Server.Hubs;

public partial class ApiHub : Hub<IApiHubClient>, IApiHub
{
    /// <summary>
    /// Returns whatever the service finds for this egg grader, including its result when no
    /// unfinished run exists. The hub adds no filtering of its own.
    /// </summary>
    public async Task<ProductionRun> ProductionRun_FindUnfinishedAsync(Guid eggGraderId, string[] includes = null)
    {
        return await _productionRunService.FindUnfinishedByEggGraderIdAsync(eggGraderId, includes);
    }

    /// <summary>
    /// includeDeleted defaults to false, and both arguments reach the service exactly as the caller
    /// sent them.
    /// </summary>
    public async Task<List<ProductionRun>> ProductionRun_GetAllAsync(string[] includes = null, bool includeDeleted = false)
    {
        return await _productionRunService.GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<ProductionRun>> ProductionRun_GetUnfinishedAsync(string[] includes = null)
    {
        return await _productionRunService.GetUnfinishedAsync(includes);
    }

    /// <summary>
    /// The returnAllReplenishments flag goes to the service along with the run id. The hub does no
    /// replenishment work here, unlike ProductionRun_ReturnAllReplenishmentsAsync, which a client
    /// calls on its own.
    /// </summary>
    public async Task ProductionRun_FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments)
    {
        await _productionRunService.FinalizeProductionRunAsync(productionRunId, returnAllReplenishments);
        // The discard starts the broadcast without awaiting it. The caller's call therefore
        // completes without waiting for other clients to be reached, and a failure while sending
        // is not reported to the caller.
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task<Guid> ProductionRun_SaveAsync(ProductionRun productionRun)
    {
        // This is captured before the save so that the Created or Updated choice reflects the
        // entity as the client sent it. A run arriving with a null Id counts as new, and one with
        // an Id counts as an update, whatever the save later does to the object.
        var isNew = !productionRun.Id.HasValue;
        // The id returned by the service, not productionRun.Id, is what gets broadcast and
        // returned. That way a new run still has an id here even though the client sent none.
        var id = await _productionRunService.SaveAsync(productionRun);
        if (isNew)
            _ = Clients.Others.ProductionRun_Created(id);
        else
            _ = Clients.Others.ProductionRun_Updated(id);
        return id;
    }

    public async Task ProductionRun_DeleteAsync(Guid productionRunId)
    {
        // The delete is awaited first, so if it throws, the Deleted notification on the next line
        // never runs.
        await _productionRunService.DeleteAsync(productionRunId);
        _ = Clients.Others.ProductionRun_Deleted(productionRunId);
    }

    /// <summary>
    /// Each supply method here has the same shape: the service changes one supply inside the run
    /// named by productionRunId. Other clients learn only that the run changed, not which supply
    /// changed.
    /// </summary>
    public async Task ProductionRun_AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply)
    {
        await _productionRunService.AddSupplyAsync(productionRunId, productionRunSupply);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await _productionRunService.RemoveSupplyAsync(productionRunId, productionRunSupplyId);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await _productionRunService.ActivateSupplyAsync(productionRunId, productionRunSupplyId);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Only the run id and supply id are passed. Ordering rules, including a move past either end
    /// of the list, are left to the service.
    /// </summary>
    public async Task ProductionRun_MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await _productionRunService.MoveSupplyUpAsync(productionRunId, productionRunSupplyId);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId)
    {
        await _productionRunService.MoveSupplyDownAsync(productionRunId, productionRunSupplyId);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
    {
        await _productionRunService.AddProductAsync(productionRunId, productionRunProduct);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct)
    {
        await _productionRunService.UpdateProductAsync(productionRunId, productionRunProduct);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Start, pause, remove and finish each take the product id together with its run id. The hub
    /// checks no state between them, so the service decides which transitions are allowed.
    /// </summary>
    public async Task ProductionRun_StartProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await _productionRunService.StartProductAsync(productionRunId, productionRunProductId);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_PauseProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await _productionRunService.PauseProductAsync(productionRunId, productionRunProductId);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_RemoveProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await _productionRunService.RemoveProductAsync(productionRunId, productionRunProductId);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_FinishProductAsync(Guid productionRunId, Guid productionRunProductId)
    {
        await _productionRunService.FinishProductAsync(productionRunId, productionRunProductId);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// This call covers the whole run, yet it still sends a single ProductionRun_Updated
    /// notification, not one per product.
    /// </summary>
    public async Task ProductionRun_StartAllProductsAsync(Guid productionRunId)
    {
        await _productionRunService.StartAllProductsAsync(productionRunId);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// The StockLevelReference and the decimal quantity go to the service unchecked, so a zero or
    /// negative quantity arrives exactly as sent.
    /// </summary>
    public async Task ProductionRun_AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity)
    {
        await _productionRunService.AddReplenishmentAsync(productionRunId, stockLevelReference, quantity);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// The stock reference, amount and destinationLocationId are all named explicitly here.
    /// ProductionRun_ReturnAllReplenishmentsAsync takes only the run id.
    /// </summary>
    public async Task ProductionRun_ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId)
    {
        await _productionRunService.ReturnReplenishmentAsync(productionRunId, stockLevelReference, quantity, destinationLocationId);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_ReturnAllReplenishmentsAsync(Guid productionRunId)
    {
        await _productionRunService.ReturnAllReplenishmentsAsync(productionRunId);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// The caller supplies the egg grader id and codes, not a run id. The service resolves the run
    /// and returns its id, which is used both for the notification and as the result. For example,
    /// grader G with batch code B resolving to run R means other clients receive
    /// ProductionRun_Updated(R) and the caller gets R back.
    /// </summary>
    public async Task<Guid> ProductionRun_ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
    {
        var productionRunId = await _productionRunService.ReportBoxLabeledAsync(eggGraderId, productionBatchCode, gtin, boxCode);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
        return productionRunId;
    }

    /// <summary>
    /// The run is resolved the same way as in ProductionRun_ReportBoxLabeledAsync, so the id used
    /// for the notification comes from the service rather than the caller.
    /// </summary>
    public async Task<Guid> ProductionRun_ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, string gtin, string boxCode)
    {
        var productionRunId = await _productionRunService.ConfirmBoxAsync(eggGraderId, productionBatchCode, gtin, boxCode);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
        return productionRunId;
    }

    /// <summary>
    /// The caller already holds the run and batch ids here, so the notification uses the caller's
    /// productionRunId. The service's string is returned unchanged.
    /// </summary>
    public async Task<string> ProductionRun_ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        var result = await _productionRunService.ConfirmBoxManualAsync(productionRunId, productionBatchId, gtin);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
        return result;
    }

    /// <summary>
    /// The quantity is forwarded without a check. One notification is sent for the whole request,
    /// whatever the length of the returned list.
    /// </summary>
    public async Task<List<string>> ProductionRun_PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, string gtin, int quantity)
    {
        var result = await _productionRunService.PreprintBoxesAsync(productionRunId, productionBatchId, gtin, quantity);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
        return result;
    }

    /// <summary>
    /// This simulated variant, like ProductionRun_ConfirmBoxSimulatedAsync, takes run and batch ids
    /// directly where the grader-driven methods take the grader id and codes. Both return the
    /// service's string unchanged.
    /// </summary>
    public async Task<string> ProductionRun_ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        var result = await _productionRunService.ReportBoxLabeledSimulatedAsync(productionRunId, productionBatchId, gtin);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
        return result;
    }

    public async Task<string> ProductionRun_ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, string gtin)
    {
        var result = await _productionRunService.ConfirmBoxSimulatedAsync(productionRunId, productionBatchId, gtin);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
        return result;
    }

    /// <summary>
    /// The method returns the Guid produced by the service, but the broadcast carries the run id,
    /// not this result.
    /// </summary>
    public async Task<Guid> ProductionRun_ConfirmPalletAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunProductId, decimal quantity)
    {
        var result = await _productionRunService.ConfirmPalletAsync(productionRunId, productionBatchId, productionRunProductId, quantity);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
        return result;
    }

    public async Task ProductionRun_ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId, string newTradeLotCode)
    {
        await _productionRunService.ChangeBatchTradeLotCodeAsync(productionRunId, productionBatchId, newTradeLotCode);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// Because value is a plain flag, this one call both sets and clears the batch's
    /// awaiting-confirmation state.
    /// </summary>
    public async Task ProductionRun_SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value)
    {
        await _productionRunService.SetBatchAwaitingConfirmationAsync(productionRunId, productionBatchId, value);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId)
    {
        await _productionRunService.ConfirmBatchFinishedProductsAsync(productionRunId, productionBatchId);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_ConfirmBatchByproductsAsync(Guid productionRunId, Guid productionBatchId)
    {
        await _productionRunService.ConfirmBatchByproductsAsync(productionRunId, productionBatchId);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// crackedQuantity and dirtyQuantity go to the service as given; the hub applies no range
    /// check.
    /// </summary>
    public async Task ProductionRun_ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)
    {
        await _productionRunService.ConfirmSupplyBatchAsync(productionRunId, productionBatchId, productionRunSupplyBatchId, crackedQuantity, dirtyQuantity);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    public async Task ProductionRun_FinishBatchAsync(Guid productionRunId, Guid productionBatchId)
    {
        await _productionRunService.FinishBatchAsync(productionRunId, productionBatchId);
        _ = Clients.Others.ProductionRun_Updated(productionRunId);
    }

    /// <summary>
    /// This is a read-only call and sends no notification.
    /// </summary>
    public async Task<bool> ProductionRun_IsEggGraderCommittedAsync(Guid eggGraderId)
    {
        return await _productionRunService.IsEggGraderCommittedAsync(eggGraderId);
    }

    /// <summary>
    /// These lookup methods are plain pass-throughs and send no notifications.
    /// </summary>
    public async Task<List<ProductionRunStatus>> ProductionRunStatus_GetAllAsync(string[] includes = null, bool includeDeleted = false)
    {
        return await _productionRunStatusService.GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<ProductionRunSupplyStatus>> ProductionRunSupplyStatus_GetAllAsync(string[] includes = null, bool includeDeleted = false)
    {
        return await _productionRunSupplyStatusService.GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<ProductionState>> ProductionState_GetAllAsync(string[] includes = null, bool includeDeleted = false)
    {
        return await _productionStateService.GetAllAsync(includes, includeDeleted);
    }

    /// <summary>
    /// Both search and filter are optional, and a null value is forwarded as null.
    /// </summary>
    public async Task<List<Role>> Role_GetAllAsync(string search = null, RoleFilter filter = null, string[] includes = null, bool includeDeleted = false)
    {
        return await _roleService.GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<Role> Role_FindByIdAsync(Guid id, string[] includes = null)
    {
        return await _roleService.FindByIdAsync(id, includes);
    }

    public async Task<List<Role>> Role_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false)
    {
        return await _roleService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// pageNumber and pageSize are not validated here, so the service sets their starting index and
    /// limits.
    /// </summary>
    public async Task<PaginatedResult<Role>> Role_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, RoleFilter filter = null, string[] includes = null)
    {
        return await _roleService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    public async Task<Role> Role_GetFirstAsync(List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
    {
        // A null criteria list stays null through the ?. operator and reaches the service as null.
        // An empty list becomes an empty typed list, and each entry is converted into a criterion
        // typed for Role.
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Role>(soc)).ToList();
        return await _roleService.GetFirstAsync(orderCriteria, includes);
    }

    public async Task<Role> Role_GetLastAsync(List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
    {
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Role>(soc)).ToList();
        return await _roleService.GetLastAsync(orderCriteria, includes);
    }

    /// <summary>
    /// currentId is the record to step from. The converted order criteria are passed with it, so
    /// the same currentId can give different neighbours under different orderings.
    /// </summary>
    public async Task<Role> Role_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
    {
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Role>(soc)).ToList();
        return await _roleService.GetNextAsync(currentId, orderCriteria, includes);
    }

    public async Task<Role> Role_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
    {
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Role>(soc)).ToList();
        return await _roleService.GetPreviousAsync(currentId, orderCriteria, includes);
    }

    /// <summary>
    /// The id from the service is both broadcast as Role_Created and returned to the caller.
    /// </summary>
    public async Task<Guid> Role_AddAsync(Role role)
    {
        var id = await _roleService.AddAsync(role);
        _ = Clients.Others.Role_Created(id);
        return id;
    }

    public async Task<Guid> Role_UpdateAsync(Role role)
    {
        var id = await _roleService.UpdateAsync(role);
        _ = Clients.Others.Role_Updated(id);
        return id;
    }

    /// <summary>
    /// Deleted is broadcast whatever boolean the service returns. It is keyed on role.Id.Value,
    /// which throws InvalidOperationException if the role has no Id.
    /// </summary>
    public async Task<bool> Role_DeleteAsync(Role role)
    {
        var result = await _roleService.DeleteAsync(role);
        _ = Clients.Others.Role_Deleted(role.Id.Value);
        return result;
    }

    public async Task<Series> Series_FindByIdAsync(Guid id, string[] includes = null)
    {
        return await _seriesService.FindByIdAsync(id, includes);
    }

    /// <summary>
    /// Series lookup by code forwards the code string unchanged, including null or empty values.
    /// </summary>
    public async Task<Series> Series_FindByCodeAsync(string code, string[] includes = null)
    {
        return await _seriesService.FindByCodeAsync(code, includes);
    }

    public async Task<List<Series>> Series_GetAllAsync(string[] includes = null, bool includeDeleted = false)
    {
        return await _seriesService.GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<Series>> Series_GetUpdatedSinceAsync(DateTime dateTime, string[] includes = null, bool includeDeleted = false)
    {
        return await _seriesService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// Unlike role paging, series paging takes no filter argument, only the search text.
    /// </summary>
    public async Task<PaginatedResult<Series>> Series_GetPaginatedAsync(int pageNumber, int pageSize, string search = null, string[] includes = null)
    {
        return await _seriesService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<Series> Series_GetFirstAsync(List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
    {
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Series>(soc)).ToList();
        return await _seriesService.GetFirstAsync(orderCriteria, includes);
    }

    public async Task<Series> Series_GetLastAsync(List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
    {
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Series>(soc)).ToList();
        return await _seriesService.GetLastAsync(orderCriteria, includes);
    }

    /// <summary>
    /// Navigation uses the same criteria conversion as the role methods, here typed for Series.
    /// </summary>
    public async Task<Series> Series_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> serializableOrderCriterion = null, string[] includes = null)
    {
        var orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Series>(soc)).ToList();
        return await _seriesService.GetNextAsync(currentId, orderCriteria, includes);
    }
}
