/*
 * Exposes handling unit, handling unit type, inventory, product handling unit type mapping,
 * location type, location, lot and lot type operations as SignalR hub methods that connected
 * clients invoke by name. Each method hands its arguments to one injected service field, such as
 * _lotService or _inventoryService, and gives the caller whatever that service returns. The
 * first/last/next/previous methods first turn the serializable order criteria that arrive over the
 * wire into typed OrderCriterion<T> lists the services accept. Add, update, save and delete
 * methods then send a change notice through Clients.Others, so every other connection learns the
 * affected Guid without the caller waiting for delivery.
 */
using Microsoft.AspNetCore.SignalR;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

namespace Server.Hubs
{
    /// <summary>
    /// SignalR hub endpoint for real-time client-server communication.
    /// This is the server-side implementation that clients connect to.
    /// </summary>
    public partial class ApiHub
        : Hub<IApiHubClient>,  // Strongly-typed: this.Clients has methods from IApiHubClient
          IApiHub
    {
        /// <summary>
        /// The ids sequence and the optional includes array go straight to the service; the hub
        /// does not filter, dedupe or reorder the list that comes back.
        /// </summary>
        public async Task<System.Collections.Generic.List<Shared.Common.Entities.HandlingUnit>> HandlingUnit_GetByIdsAsync(System.Collections.Generic.IEnumerable<System.Guid> ids, string[]? includes = null)
        {
            var result = await _handlingUnitService.GetByIdsAsync(ids, includes);
            return result;
        }

        /// <summary>
        /// One method serves both create and update; which notice goes out depends only on Id. For
        /// example, Id null gives HandlingUnit_Created with the new Guid, while Id already set
        /// gives HandlingUnit_Updated with the Guid the service returns.
        /// </summary>
        public async Task<System.Guid> HandlingUnit_SaveAsync(Shared.Common.Entities.HandlingUnit handlingUnit)
        {
            // Read before the save, so the choice of notice depends on the entity as the client
            // sent it and not on anything SaveAsync does to it.
            var isNew = !handlingUnit.Id.HasValue;
            var result = await _handlingUnitService.SaveAsync(handlingUnit);

            // Runs only after SaveAsync completes; if the save throws, the exception reaches the
            // caller and no notice is sent.
            if (isNew)
            {
                // Clients.Others reaches every connection except the caller. Discarding the Task
                // means the Guid is returned without waiting for the broadcast, and a failure
                // while sending is not observed by this method.
                _ = Clients.Others.HandlingUnit_Created(result);
            }
            else
            {
                _ = Clients.Others.HandlingUnit_Updated(result);
            }
            // The caller learns the Guid from the return value, since it is excluded from the
            // broadcast.
            return result;
        }

        /// <summary>
        /// The whole list goes to the service in one call. Unlike HandlingUnit_SaveAsync, this
        /// method sends no Created or Updated notices, so other clients are not told about units
        /// written this way.
        /// </summary>
        public async Task HandlingUnit_SyncManyAsync(System.Collections.Generic.List<Shared.Common.Entities.HandlingUnit> handlingUnits)
        {
            await _handlingUnitService.SyncManyAsync(handlingUnits);
        }

        /// <summary>
        /// includeDeleted defaults to false and is forwarded as given. A client wanting deleted
        /// rows must pass true explicitly.
        /// </summary>
        public async Task<System.Collections.Generic.List<Shared.Common.Entities.HandlingUnitType>> HandlingUnitType_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _handlingUnitTypeService.GetAllAsync(includes, includeDeleted);
            return result;
        }

        public async Task<Shared.Common.Entities.HandlingUnitType?> HandlingUnitType_FindByIdAsync(System.Guid id, string[]? includes = null)
        {
            var result = await _handlingUnitTypeService.FindByIdAsync(id, includes);
            return result;
        }

        /// <summary>
        /// The dateTime is forwarded exactly as received; the hub does not convert its Kind or time
        /// zone, so client and service must agree on how it is expressed.
        /// </summary>
        public async Task<System.Collections.Generic.List<Shared.Common.Entities.HandlingUnitType>> HandlingUnitType_GetUpdatedSinceAsync(System.DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _handlingUnitTypeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return result;
        }

        /// <summary>
        /// pageNumber and pageSize reach the service unchecked, so any rule about zero, negative or
        /// oversized values is enforced there. This overload takes no filter, unlike
        /// Location_GetPaginatedAsync.
        /// </summary>
        public async Task<Shared.Common.Common.PaginatedResult<Shared.Common.Entities.HandlingUnitType>> HandlingUnitType_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
        {
            var result = await _handlingUnitTypeService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
            return result;
        }

        /// <summary>
        /// SerializableOrderCriterion is the transport form of an ordering rule; each entry is
        /// rebuilt for HandlingUnitType before the service is called.
        /// </summary>
        public async Task<Shared.Common.Entities.HandlingUnitType?> HandlingUnitType_GetFirstAsync(System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            // Stays null when the client sends no criteria, so the service receives null rather
            // than an empty list and applies its own default ordering.
            System.Collections.Generic.List<Shared.Common.ValueObjects.OrderCriterion<Shared.Common.Entities.HandlingUnitType>>? orderCriteria = null;
            if (serializableOrderCriterion != null)
            {
                // ToList runs the conversion eagerly before the await, so a criterion that fails
                // to convert throws here and the service is never reached. Order is kept: a client
                // list of two criteria becomes a two-entry list in the same order.
                orderCriteria = serializableOrderCriterion
                    .Select(soc => Shared.Common.Common.SerializableOrderCriterion.ToOrderCriterion<Shared.Common.Entities.HandlingUnitType>(soc))
                    .ToList();
            }
            var result = await _handlingUnitTypeService.GetFirstAsync(orderCriteria, includes);
            return result;
        }

        public async Task<Shared.Common.Entities.HandlingUnitType?> HandlingUnitType_GetLastAsync(System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            System.Collections.Generic.List<Shared.Common.ValueObjects.OrderCriterion<Shared.Common.Entities.HandlingUnitType>>? orderCriteria = null;
            if (serializableOrderCriterion != null)
            {
                orderCriteria = serializableOrderCriterion
                    .Select(soc => Shared.Common.Common.SerializableOrderCriterion.ToOrderCriterion<Shared.Common.Entities.HandlingUnitType>(soc))
                    .ToList();
            }
            var result = await _handlingUnitTypeService.GetLastAsync(orderCriteria, includes);
            return result;
        }

        /// <summary>
        /// currentId is forwarded together with criteria converted exactly as in
        /// HandlingUnitType_GetFirstAsync; the result is nullable, so the service may return null.
        /// </summary>
        public async Task<Shared.Common.Entities.HandlingUnitType?> HandlingUnitType_GetNextAsync(System.Guid currentId, System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            System.Collections.Generic.List<Shared.Common.ValueObjects.OrderCriterion<Shared.Common.Entities.HandlingUnitType>>? orderCriteria = null;
            if (serializableOrderCriterion != null)
            {
                orderCriteria = serializableOrderCriterion
                    .Select(soc => Shared.Common.Common.SerializableOrderCriterion.ToOrderCriterion<Shared.Common.Entities.HandlingUnitType>(soc))
                    .ToList();
            }
            var result = await _handlingUnitTypeService.GetNextAsync(currentId, orderCriteria, includes);
            return result;
        }

        /// <summary>
        /// Mirror of HandlingUnitType_GetNextAsync with the same conversion; only the service
        /// method differs.
        /// </summary>
        public async Task<Shared.Common.Entities.HandlingUnitType?> HandlingUnitType_GetPreviousAsync(System.Guid currentId, System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            System.Collections.Generic.List<Shared.Common.ValueObjects.OrderCriterion<Shared.Common.Entities.HandlingUnitType>>? orderCriteria = null;
            if (serializableOrderCriterion != null)
            {
                orderCriteria = serializableOrderCriterion
                    .Select(soc => Shared.Common.Common.SerializableOrderCriterion.ToOrderCriterion<Shared.Common.Entities.HandlingUnitType>(soc))
                    .ToList();
            }
            var result = await _handlingUnitTypeService.GetPreviousAsync(currentId, orderCriteria, includes);
            return result;
        }


        /// <summary>
        /// The notice carries the Guid returned by AddAsync, not any Id the client put on the
        /// entity.
        /// </summary>
        public async Task<System.Guid> HandlingUnitType_AddAsync(Shared.Common.Entities.HandlingUnitType handlingUnitType)
        {
            var result = await _handlingUnitTypeService.AddAsync(handlingUnitType);
            // Sent only after AddAsync returns without throwing. The Task is not awaited, so the
            // caller gets its Guid immediately.
            _ = Clients.Others.HandlingUnitType_Created(result);
            return result;
        }

        /// <summary>
        /// Sends HandlingUnitType_Updated with the Guid the service returns, after the update
        /// completes.
        /// </summary>
        public async Task<System.Guid> HandlingUnitType_UpdateAsync(Shared.Common.Entities.HandlingUnitType handlingUnitType)
        {
            var result = await _handlingUnitTypeService.UpdateAsync(handlingUnitType);
            _ = Clients.Others.HandlingUnitType_Updated(result);
            return result;
        }

        /// <summary>
        /// DeleteAsync yields only a bool, so the notice has to take its Guid from the entity the
        /// client passed in.
        /// </summary>
        public async Task<bool> HandlingUnitType_DeleteAsync(Shared.Common.Entities.HandlingUnitType handlingUnitType)
        {
            var result = await _handlingUnitTypeService.DeleteAsync(handlingUnitType);
            // Precondition: handlingUnitType.Id must hold a value. If it is null, .Value throws
            // after the delete call has already run, and the exception reaches the caller.
            _ = Clients.Others.HandlingUnitType_Deleted(handlingUnitType.Id!.Value);
            return result;
        }

        /// <summary>
        /// Both flags default to true and are forwarded as given. A null filter is passed through
        /// as null.
        /// </summary>
        public async Task<System.Collections.Generic.List<Shared.Common.ValueObjects.StockLevel>> Inventory_GetStockLevelsAsync(Shared.Common.Filters.InventoryFilter? filter = null, bool includeNegative = true, bool useOperationalUom = true)
        {
            var result = await _inventoryService.GetStockLevelsAsync(filter, includeNegative, useOperationalUom);
            return result;
        }

        /// <summary>
        /// productTypeId defaults to null and is forwarded as null when the client omits it. The
        /// locationIds list is passed unchanged.
        /// </summary>
        public async Task<System.Collections.Generic.List<Shared.Common.Entities.HandlingUnit>> Inventory_GetHandlingUnitsInLocationsAsync(System.Collections.Generic.List<System.Guid> locationIds, System.Guid? productTypeId = default(System.Guid?), string[]? includes = null)
        {
            var result = await _inventoryService.GetHandlingUnitsInLocationsAsync(locationIds, productTypeId, includes);
            return result;
        }

        /// <summary>
        /// Read-only pass-through; nothing is broadcast for stock history queries.
        /// </summary>
        public async Task<System.Collections.Generic.List<Shared.Common.ValueObjects.StockMovement>> Inventory_GetStockHistoryAsync(Shared.Common.Filters.InventoryFilter? filter = null)
        {
            var result = await _inventoryService.GetStockHistoryAsync(filter);
            return result;
        }

        /// <summary>
        /// Takes a single Guid and returns the service's StockBalance value unchanged.
        /// </summary>
        public async Task<Shared.Common.ValueObjects.StockBalance> Inventory_GetStockBalanceAsync(System.Guid productId)
        {
            var result = await _inventoryService.GetStockBalanceAsync(productId);
            return result;
        }

        /// <summary>
        /// Returns the service's map from Guid to decimal quantity as built. Key selection and any
        /// rounding happen in the service.
        /// </summary>
        public async Task<System.Collections.Generic.Dictionary<System.Guid, decimal>> Inventory_GetCurrentStockForProductsAsync(Shared.Common.Filters.InventoryFilter? filter = null)
        {
            var result = await _inventoryService.GetCurrentStockForProductsAsync(filter);
            return result;
        }

        /// <summary>
        /// Same filter shape as Inventory_GetCurrentStockForProductsAsync, but results come back as
        /// ProductQuantity entries rather than a dictionary.
        /// </summary>
        public async Task<System.Collections.Generic.List<Shared.Common.ValueObjects.ProductQuantity>> Inventory_GetCurrentStockForProductsAndPackagingsAsync(Shared.Common.Filters.InventoryFilter? filter = null)
        {
            var result = await _inventoryService.GetCurrentStockForProductsAndPackagingsAsync(filter);
            return result;
        }


        /// <summary>
        /// Both a free-text search and a typed filter are accepted; either may be null and is
        /// forwarded as such.
        /// </summary>
        public async Task<System.Collections.Generic.List<Shared.Common.Entities.ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetAllAsync(string? search = null, Shared.Common.Filters.ProductHandlingUnitTypeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _productHandlingUnitTypeMappingService.GetAllAsync(search, filter, includes, includeDeleted);
            return result;
        }

        public async Task<Shared.Common.Entities.ProductHandlingUnitTypeMapping?> ProductHandlingUnitTypeMapping_FindByIdAsync(System.Guid id, string[]? includes = null)
        {
            var result = await _productHandlingUnitTypeMappingService.FindByIdAsync(id, includes);
            return result;
        }

        public async Task<System.Collections.Generic.List<Shared.Common.Entities.ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(System.DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _productHandlingUnitTypeMappingService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return result;
        }

        /// <summary>
        /// Paging arguments are forwarded unchecked. This overload takes no filter, only search.
        /// </summary>
        public async Task<Shared.Common.Common.PaginatedResult<Shared.Common.Entities.ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
        {
            var result = await _productHandlingUnitTypeMappingService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
            return result;
        }


        /// <summary>
        /// Broadcasts ProductHandlingUnitTypeMapping_Created to other connections with the Guid the
        /// service returns, once the add completes.
        /// </summary>
        public async Task<System.Guid> ProductHandlingUnitTypeMapping_AddAsync(Shared.Common.Entities.ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping)
        {
            var result = await _productHandlingUnitTypeMappingService.AddAsync(productHandlingUnitTypeMapping);
            _ = Clients.Others.ProductHandlingUnitTypeMapping_Created(result);
            return result;
        }

        /// <summary>
        /// Broadcasts the returned Guid as ProductHandlingUnitTypeMapping_Updated after the update
        /// completes.
        /// </summary>
        public async Task<System.Guid> ProductHandlingUnitTypeMapping_UpdateAsync(Shared.Common.Entities.ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping)
        {
            var result = await _productHandlingUnitTypeMappingService.UpdateAsync(productHandlingUnitTypeMapping);
            _ = Clients.Others.ProductHandlingUnitTypeMapping_Updated(result);
            return result;
        }

        public async Task<bool> ProductHandlingUnitTypeMapping_DeleteAsync(Shared.Common.Entities.ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping)
        {
            var result = await _productHandlingUnitTypeMappingService.DeleteAsync(productHandlingUnitTypeMapping);
            // Same precondition as the other deletes: the mapping's Id must be set, or .Value
            // throws after the service call.
            _ = Clients.Others.ProductHandlingUnitTypeMapping_Deleted(productHandlingUnitTypeMapping.Id!.Value);
            return result;
        }

        /// <summary>
        /// LocationType exposes only reads here; no add, update or delete method sends LocationType
        /// notices.
        /// </summary>
        public async Task<Shared.Common.Entities.LocationType?> LocationType_FindByIdAsync(System.Guid id, string[]? includes = null)
        {
            var result = await _locationTypeService.FindByIdAsync(id, includes);
            return result;
        }

        public async Task<System.Collections.Generic.List<Shared.Common.Entities.LocationType>> LocationType_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _locationTypeService.GetAllAsync(includes, includeDeleted);
            return result;
        }

        public async Task<System.Collections.Generic.List<Shared.Common.Entities.LocationType>> LocationType_GetUpdatedSinceAsync(System.DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _locationTypeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return result;
        }

        /// <summary>
        /// eggGraderId and includes are forwarded unchanged; the hub adds no selection of its own.
        /// </summary>
        public async Task<System.Collections.Generic.List<Shared.Common.Entities.Location>> Location_GetVirtualForEggGraderAsync(System.Guid eggGraderId, string[]? includes = null)
        {
            var result = await _locationService.GetVirtualForEggGraderAsync(eggGraderId, includes);
            return result;
        }
        public async Task<Shared.Common.Entities.Location?> Location_FindByIdAsync(System.Guid id, string[]? includes = null)
        {
            var result = await _locationService.FindByIdAsync(id, includes);
            return result;
        }

        public async Task<System.Collections.Generic.List<Shared.Common.Entities.Location>> Location_GetUpdatedSinceAsync(System.DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _locationService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return result;
        }

        /// <summary>
        /// search, filter, includes and includeDeleted all pass through; null search or filter
        /// stays null.
        /// </summary>
        public async Task<System.Collections.Generic.List<Shared.Common.Entities.Location>> Location_GetAllAsync(string? search = null, Shared.Common.Filters.LocationFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _locationService.GetAllAsync(search, filter, includes, includeDeleted);
            return result;
        }

        /// <summary>
        /// Unlike the HandlingUnitType and Lot paging methods, this one also accepts a
        /// LocationFilter.
        /// </summary>
        public async Task<Shared.Common.Common.PaginatedResult<Shared.Common.Entities.Location>> Location_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, Shared.Common.Filters.LocationFilter? filter = null, string[]? includes = null)
        {
            var result = await _locationService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
            return result;
        }

        /// <summary>
        /// Same conversion as the HandlingUnitType navigation methods, but typed for Location. The
        /// generic argument to ToOrderCriterion must match the entity the service sorts.
        /// </summary>
        public async Task<Shared.Common.Entities.Location?> Location_GetFirstAsync(System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            // Null when the client sends no criteria, leaving the choice of ordering to the
            // service.
            System.Collections.Generic.List<Shared.Common.ValueObjects.OrderCriterion<Shared.Common.Entities.Location>>? orderCriteria = null;
            if (serializableOrderCriterion != null)
            {
                // Converted eagerly, in client order, before the service call.
                orderCriteria = serializableOrderCriterion
                    .Select(soc => Shared.Common.Common.SerializableOrderCriterion.ToOrderCriterion<Shared.Common.Entities.Location>(soc))
                    .ToList();
            }
            var result = await _locationService.GetFirstAsync(orderCriteria, includes);
            return result;
        }

        public async Task<Shared.Common.Entities.Location?> Location_GetLastAsync(System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            System.Collections.Generic.List<Shared.Common.ValueObjects.OrderCriterion<Shared.Common.Entities.Location>>? orderCriteria = null;
            if (serializableOrderCriterion != null)
            {
                orderCriteria = serializableOrderCriterion
                    .Select(soc => Shared.Common.Common.SerializableOrderCriterion.ToOrderCriterion<Shared.Common.Entities.Location>(soc))
                    .ToList();
            }
            var result = await _locationService.GetLastAsync(orderCriteria, includes);
            return result;
        }

        /// <summary>
        /// currentId is forwarded with criteria converted as in Location_GetFirstAsync.
        /// </summary>
        public async Task<Shared.Common.Entities.Location?> Location_GetNextAsync(System.Guid currentId, System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            System.Collections.Generic.List<Shared.Common.ValueObjects.OrderCriterion<Shared.Common.Entities.Location>>? orderCriteria = null;
            if (serializableOrderCriterion != null)
            {
                orderCriteria = serializableOrderCriterion
                    .Select(soc => Shared.Common.Common.SerializableOrderCriterion.ToOrderCriterion<Shared.Common.Entities.Location>(soc))
                    .ToList();
            }
            var result = await _locationService.GetNextAsync(currentId, orderCriteria, includes);
            return result;
        }

        /// <summary>
        /// Mirror of Location_GetNextAsync; only the service method called differs.
        /// </summary>
        public async Task<Shared.Common.Entities.Location?> Location_GetPreviousAsync(System.Guid currentId, System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            System.Collections.Generic.List<Shared.Common.ValueObjects.OrderCriterion<Shared.Common.Entities.Location>>? orderCriteria = null;
            if (serializableOrderCriterion != null)
            {
                orderCriteria = serializableOrderCriterion
                    .Select(soc => Shared.Common.Common.SerializableOrderCriterion.ToOrderCriterion<Shared.Common.Entities.Location>(soc))
                    .ToList();
            }
            var result = await _locationService.GetPreviousAsync(currentId, orderCriteria, includes);
            return result;
        }


        /// <summary>
        /// The Location_Created notice carries the Guid from AddAsync and is sent only if the add
        /// did not throw.
        /// </summary>
        public async Task<System.Guid> Location_AddAsync(Shared.Common.Entities.Location location)
        {
            var result = await _locationService.AddAsync(location);
            _ = Clients.Others.Location_Created(result);
            return result;
        }

        /// <summary>
        /// Sends Location_Updated with the returned Guid once the update completes.
        /// </summary>
        public async Task<System.Guid> Location_UpdateAsync(Shared.Common.Entities.Location location)
        {
            var result = await _locationService.UpdateAsync(location);
            _ = Clients.Others.Location_Updated(result);
            return result;
        }

        public async Task<bool> Location_DeleteAsync(Shared.Common.Entities.Location location)
        {
            var result = await _locationService.DeleteAsync(location);
            // location.Id must be set; a null Id makes .Value throw after the delete has run.
            _ = Clients.Others.Location_Deleted(location.Id!.Value);
            return result;
        }

        public async Task<Shared.Common.Entities.Lot?> Lot_FindByIdAsync(System.Guid id, string[]? includes = null)
        {
            var result = await _lotService.FindByIdAsync(id, includes);
            return result;
        }

        /// <summary>
        /// Pass-through batch lookup; the ids sequence is handed over unchanged.
        /// </summary>
        public async Task<System.Collections.Generic.List<Shared.Common.Entities.Lot>> Lot_GetByIdsAsync(System.Collections.Generic.IEnumerable<System.Guid> ids, string[]? includes = null)
        {
            var result = await _lotService.GetByIdsAsync(ids, includes);
            return result;
        }

        /// <summary>
        /// search and filter are independent and both optional; each is forwarded as given.
        /// </summary>
        public async Task<System.Collections.Generic.List<Shared.Common.Entities.Lot>> Lot_GetAllAsync(string? search = null, Shared.Common.Filters.LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _lotService.GetAllAsync(search, filter, includes, includeDeleted);
            return result;
        }

        /// <summary>
        /// Returns null when the service finds no date to report. The filter and includeDeleted
        /// here match the parameters of Lot_GetUpdatedSinceAsync, so a client can call both with
        /// the same arguments.
        /// </summary>
        public async Task<System.DateTime?> Lot_GetLastUpdatedAtAsync(Shared.Common.Filters.LotFilter? filter = null, bool includeDeleted = false)
        {
            var result = await _lotService.GetLastUpdatedAtAsync(filter, includeDeleted);
            return result;
        }

        /// <summary>
        /// Unlike the HandlingUnitType and Location versions, this overload also takes a LotFilter,
        /// placed between dateTime and includes.
        /// </summary>
        public async Task<System.Collections.Generic.List<Shared.Common.Entities.Lot>> Lot_GetUpdatedSinceAsync(System.DateTime dateTime, Shared.Common.Filters.LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _lotService.GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
            return result;
        }

        /// <summary>
        /// Paging arguments are forwarded unchecked, and this overload takes no LotFilter.
        /// </summary>
        public async Task<Shared.Common.Common.PaginatedResult<Shared.Common.Entities.Lot>> Lot_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
        {
            var result = await _lotService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
            return result;
        }


        /// <summary>
        /// Same create-or-update rule as HandlingUnit_SaveAsync: a null Id selects Lot_Created, and
        /// any other value selects Lot_Updated.
        /// </summary>
        public async Task<System.Guid> Lot_SaveAsync(Shared.Common.Entities.Lot lot)
        {
            // Captured before SaveAsync, so the decision reflects the lot as received.
            var isNew = !lot.Id.HasValue;
            var result = await _lotService.SaveAsync(lot);

            if (isNew)
            {
                // Not awaited; the caller's Guid is returned without waiting for delivery to the
                // other connections.
                _ = Clients.Others.Lot_Created(result);
            }
            else
            {
                _ = Clients.Others.Lot_Updated(result);
            }
            return result;
        }

        /// <summary>
        /// The whole list is synced in one service call, and no Lot notices are sent to other
        /// clients.
        /// </summary>
        public async Task Lot_SyncManyAsync(System.Collections.Generic.List<Shared.Common.Entities.Lot> lots)
        {
            await _lotService.SyncManyAsync(lots);
        }

        public async Task<Shared.Common.Entities.LotType?> LotType_FindByIdAsync(System.Guid id, string[]? includes = null)
        {
            var result = await _lotTypeService.FindByIdAsync(id, includes);
            return result;
        }

        /// <summary>
        /// LotType exposes only reads here; includeDeleted defaults to false and is forwarded as
        /// given.
        /// </summary>
        public async Task<System.Collections.Generic.List<Shared.Common.Entities.LotType>> LotType_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _lotTypeService.GetAllAsync(includes, includeDeleted);
            return result;
        }
    }
}
