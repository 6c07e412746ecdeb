using Shared.Common.Common;
using Shared.Common.Contracts;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces
{
    public interface IApiHub
    {
        //StockTrackingType
        Task<List<StockTrackingType>> StockTrackingType_GetAllAsync(string[] includedFields = null, bool ignoreListIncludes = false);


        //Supplier
        Task<Supplier> Supplier_FindByIdAsync(Guid id, string[] includedFields = null);
        Task<Supplier> Supplier_FindByCodeAsync(string Code, string[] includedFields = null);
        Task<List<Supplier>> Supplier_GetAllAsync(string orderByCriteria = null, SupplierFilter filter = null, string[] includedFields = null, bool ignoreListIncludes = false);
        Task<List<Supplier>> Supplier_GetUpdatedSinceAsync(DateTime updateDate, string[] includedFields = null, bool ignoreListIncludes = false);
        Task<PaginatedResult<Supplier>> Supplier_GetPaginatedAsync(int page, int pageSize, string orderByCriteria = null, SupplierFilter filter = null, string[] includedFields = null);

        Task<Supplier> Supplier_GetFirstAsync(List<SerializableOrderCriterion> orderByCriteria = null, string[] includedFields = null);
        Task<Supplier> Supplier_GetLastAsync(List<SerializableOrderCriterion> orderByCriteria = null, string[] includedFields = null);
        Task<Supplier> Supplier_GetNextAsync(Guid objectId, List<SerializableOrderCriterion> orderByCriteria = null, string[] includedFields = null);
        Task<Supplier> Supplier_GetPreviousAsync(Guid objectId, List<SerializableOrderCriterion> orderByCriteria = null, string[] includedFields = null);
        Task<Guid> Supplier_SaveAsync(Supplier newEntity);
        Task<bool> Supplier_DeleteAsync(Supplier entity);
        Task<SaveManyResult> Supplier_SaveManyAsync(List<Supplier> entities);


        //Terminal
        Task<Terminal> Terminal_FindByIdAsync(Guid id, string[] includedFields = null);
        Task<Terminal> Terminal_FindByCodeAsync(string Code, string[] includedFields = null);
        Task<List<Terminal>> Terminal_GetAllAsync(string orderByCriteria = null, TerminalFilter filter = null, string[] includedFields = null, bool ignoreListIncludes = false);
        Task<List<Terminal>> Terminal_GetByTerminalTypeCodeAsync(string terminalTypeCode, string[] includedFields = null);
        Task<List<Terminal>> Terminal_GetUpdatedSinceAsync(DateTime updateDate, string[] includedFields = null, bool ignoreListIncludes = false);
        Task<PaginatedResult<Terminal>> Terminal_GetPaginatedAsync(int page, int pageSize, string orderByCriteria = null, TerminalFilter filter = null, string[] includedFields = null);





    }


}
