/*
 * Declares the asynchronous contract for OfflineShipment records: lookup by Guid or barcode,
 * filtered listing with search text, counting and saving.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IOfflineShipmentService
{
    Task<OfflineShipment?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<OfflineShipment?> FindByBarcodeAsync(string barcode, string[]? includes = null);
    Task<List<OfflineShipment>> GetAllAsync(string? search = null, OfflineShipmentFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    /// <summary>
    /// GetCountAsync takes the same filter and includeDeleted options as GetAllAsync but returns
    /// only an int count.
    /// </summary>
    Task<int> GetCountAsync(OfflineShipmentFilter? filter = null, bool includeDeleted = false);
    Task<Guid> SaveAsync(OfflineShipment offlineShipping);
}
