using Microsoft.AspNetCore.SignalR;
using Shared.Common.Common;
using Shared.Common.Diagnostics.PerfTrace;
using Shared.Common.Dtos;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

namespace Server.Hubs
{
    public partial class ApiHub : Hub<IApiHubClient>, IApiHub
    {
        /// <summary>
        /// Obtiene el previo a este carrier
        /// </summary>
        /// <parameter name="currentId"></parameter>
        public async Task<Carrier?> Carrier_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Carrier>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Carrier>(soc)).ToList();
            var result = await _carrierService.GetPreviousAsync(currentId, orderCriteria, includes);
            return result;
        }
        
        /// <summary>
        /// Agrega un nuevo carrier
        /// </summary>
        /// <parameter name="carrier"></parameter>
        public async Task<Guid> Carrier_AddAsync(Carrier carrier)
        {
            var result = await _carrierService.AddAsync(carrier);
            _ = Clients.Others.Carrier_Created(result);
            return result;
        }
        
        /// <summary>
        /// Guarda los datos de un carrier
        /// </summary>
        /// <parameter name="carrier"></parameter>
        public async Task<Guid> Carrier_UpdateAsync(Carrier carrier)
        {
            var result = await _carrierService.UpdateAsync(carrier);
            _ = Clients.Others.Carrier_Updated(result);
            return result;
        }
        
        /// <summary>
        /// Elimina un carrier
        /// </summary>
        /// <parameter name="carrier"></parameter>
        public async Task<bool> Carrier_DeleteAsync(Carrier carrier)
        {
            var result = await _carrierService.DeleteAsync(carrier);
            _ = Clients.Others.Carrier_Deleted(carrier.Id!.Value);
            return result;
        }
        
        /// <summary>
        /// Obtiene los datos del único registro que representa la información de tu empresa.
        /// </summary>
        public async Task<Company?> Company_GetAsync()
        {
            var result = await _companyService.GetAsync();
            return result;
        }
        
        /// <summary>
        /// Guarda los datos de la compañía. Si no existe, la crea. Si ya existe, la actualiza.
        /// </summary>
        /// <parameter name="company"></parameter>
        public async Task<Guid> Company_UpdateAsync(Company company)
        {
            var result = await _companyService.UpdateAsync(company);
            _ = Clients.Others.Company_Updated(result);
            return result;
        }
        
        /// <summary>
        /// Obtiene un solo registro desde la base de datos correspondiente a esta entidad
        /// </summary>
        /// <parameter name="id"></parameter>
        public async Task<BOM?> BOM_FindByIdAsync(Guid id, string[]? includes = null)
        {
            var result = await _bomService.FindByIdAsync(id, includes);
            return result;
        }
        
        /// <summary>
        /// Obtiene una lista de todos los registros correspondientes a esta entidad.
        /// </summary>
        public async Task<List<BOM>> BOM_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _bomService.GetAllAsync(includes, includeDeleted);
            return result;
        }
        
        /// <summary>
        /// Obtiene una lista de todos los registros correspondientes a este producto.
        /// </summary>
        public async Task<List<BOM>> BOM_GetByProductIdAsync(Guid productId, string[]? includes = null)
        {
            var result = await _bomService.GetByProductIdAsync(productId, includes);
            return result;
        }
        
        /// <summary>
        /// Agrega un nuevo bom
        /// </summary>
        /// <parameter name="bom"></parameter>
        public async Task<Guid> BOM_AddAsync(BOM bom)
        {
            var result = await _bomService.AddAsync(bom);
            return result;
        }
        
        /// <summary>
        /// Guarda los datos de un bom
        /// </summary>
        /// <parameter name="bom"></parameter>
        public async Task<Guid> BOM_UpdateAsync(BOM bom)
        {
            var result = await _bomService.UpdateAsync(bom);
            return result;
        }
        
        /// <summary>
        /// Elimina un bom
        /// </summary>
        /// <parameter name="bom"></parameter>
        public async Task<bool> BOM_DeleteAsync(BOM bom)
        {
            var result = await _bomService.DeleteAsync(bom);
            return result;
        }
        
        /// <summary>
        /// Obtiene un solo registro desde la base de datos correspondiente a esta entidad
        /// </summary>
        /// <parameter name="iso2"></parameter>
        public async Task<Country?> Country_FindByIso2Async(string iso2, string[]? includes = null)
        {
            var result = await _countryService.FindByIso2Async(iso2, includes);
            return result;
        }
        
        /// <summary>
        /// Obtiene una lista de todos los registros correspondientes a esta entidad.
        /// </summary>
        public async Task<List<Country>> Country_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _countryService.GetAllAsync(includes, includeDeleted);
            return result;
        }
        
        /// <summary>
        /// Obtiene un solo registro desde la base de datos correspondiente a esta entidad
        /// </summary>
        /// <parameter name="id"></parameter>
        public async Task<Customer?> Customer_FindByIdAsync(Guid id, string[]? includes = null)
        {
            var result = await _customerService.FindByIdAsync(id, includes);
            return result;
        }
        
        /// <summary>
        /// Permite cargar un solo registro basado en el código
        /// </summary>
        /// <parameter name="code"></parameter>
        public async Task<Customer?> Customer_FindByCodeAsync(string code, string[]? includes = null)
        {
            var result = await _customerService.FindByCodeAsync(code, includes);
            return result;
        }
        
        /// <summary>
        /// Encuentra un cliente basado en el número VAT
        /// </summary>
        /// <parameter name="vatNumber"></parameter>
        public async Task<Customer?> Customer_FindByVatNumberAsync(string vatNumber, string[]? includes = null)
        {
            var result = await _customerService.FindByVatNumberAsync(vatNumber, includes);
            return result;
        }
        
        /// <summary>
        /// Obtiene una lista de todos los registros correspondientes a esta entidad.
        /// </summary>
        public async Task<List<Customer>> Customer_GetAllAsync(string? search = null, CustomerFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _customerService.GetAllAsync(search, filter, includes, includeDeleted);
            return result;
        }
        
        /// <summary>
        /// Obtiene una lista paginada de todos los registros correspondientes a esta entidad.
        /// </summary>
        public async Task<PaginatedResult<Customer>> Customer_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CustomerFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Customer>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Customer>(soc)).ToList();
            var result = await _customerService.GetPaginatedAsync(pageNumber, pageSize, search, filter, orderCriteria, includes);
            return result;
        }
        
        /// <summary>
        /// Obtiene el primer elemento
        /// </summary>
        public async Task<Customer?> Customer_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Customer>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Customer>(soc)).ToList();
            var result = await _customerService.GetFirstAsync(orderCriteria, includes);
            return result;
        }
        
        /// <summary>
        /// Obtiene el último elemento
        /// </summary>
        public async Task<Customer?> Customer_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Customer>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Customer>(soc)).ToList();
            var result = await _customerService.GetLastAsync(orderCriteria, includes);
            return result;
        }
        
        /// <summary>
        /// Obtiene el siguiente a este customer
        /// </summary>
        /// <parameter name="currentId"></parameter>
        public async Task<Customer?> Customer_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Customer>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Customer>(soc)).ToList();
            var result = await _customerService.GetNextAsync(currentId, orderCriteria, includes);
            return result;
        }
        
        /// <summary>
        /// Obtiene el previo a este customer
        /// </summary>
        /// <parameter name="currentId"></parameter>
        public async Task<Customer?> Customer_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Customer>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Customer>(soc)).ToList();
            var result = await _customerService.GetPreviousAsync(currentId, orderCriteria, includes);
            return result;
        }
        
        /// <summary>
        /// Agrega un nuevo customer
        /// </summary>
        /// <parameter name="customer"></parameter>
        public async Task<Guid> Customer_AddAsync(Customer customer)
        {
            var result = await _customerService.AddAsync(customer);
            _ = Clients.Others.Customer_Created(result);
            return result;
        }
        
        /// <summary>
        /// Guarda los datos de un customer
        /// </summary>
        /// <parameter name="customer"></parameter>
        public async Task<Guid> Customer_UpdateAsync(Customer customer)
        {
            var result = await _customerService.UpdateAsync(customer);
            _ = Clients.Others.Customer_Updated(result);
            return result;
        }
        
        /// <summary>
        /// Elimina un customer
        /// </summary>
        /// <parameter name="customer"></parameter>
        public async Task<bool> Customer_DeleteAsync(Customer customer)
        {
            var result = await _customerService.DeleteAsync(customer);
            _ = Clients.Others.Customer_Deleted(customer.Id!.Value);
            return result;
        }
        
        /// <summary>
        /// Guarda varios registros de una sola vez.
        /// </summary>
        /// <parameter name="customers"></parameter>
        public async Task<SaveManyResult> Customer_SaveManyAsync(List<Customer> customers)
        {
            var result = await _customerService.SaveManyAsync(customers);
            _ = Clients.Others.Customers_Changed(result.CreatedIds, result.UpdatedIds, new List<Guid>());
            return result;
        }
        
        /// <summary>
        /// LogPerfTraceAsync
        /// </summary>
        /// <parameter name="perfTraceResult"></parameter>
        public async Task Diagnostics_LogPerfTraceAsync(PerfTraceResult perfTraceResult)
        {
            await _diagnosticsService.LogPerfTraceAsync(perfTraceResult);
        }
        
        /// <summary>
        /// LogAsync
        /// </summary>
        /// <parameter name="logLevel"></parameter>
        /// <parameter name="exception"></parameter>
        /// <parameter name="message"></parameter>
        public async Task Diagnostics_LogAsync(Microsoft.Extensions.Logging.LogLevel logLevel, ExceptionDto? exception, string message)
        {
            var connectionId = Context.ConnectionId;
            if (connectionId == null)
                return;

            var tupleRegister = _terminalConnections.Where(x => x.Value == connectionId).Select(x => (Guid?)x.Key).FirstOrDefault();
            if (tupleRegister == null)
                return;

            var terminal = await _terminalService.FindByIdAsync(tupleRegister.Value, null);
            if (string.IsNullOrWhiteSpace(terminal?.Code))
                return;

            _terminalLogWriter.TryLog(terminal.Code, logLevel, exception?.ToException(), message);
        }
        
        /// <summary>
        /// GetActiveAsync
        /// </summary>
        public async Task<List<DocumentLease>> DocumentLease_GetActiveAsync()
        {
            var result = await _documentLeaseStore.GetActiveAsync();
            return result;
        }
        
        /// <summary>
        /// FindByDocumentIdAsync
        /// </summary>
        /// <parameter name="documentId"></parameter>
        public async Task<DocumentLease?> DocumentLease_FindByDocumentIdAsync(Guid documentId)
        {
            var result = await _documentLeaseStore.FindByDocumentIdAsync(documentId);
            return result;
        }
        
        /// <summary>
        /// AcquireAsync
        /// </summary>
        /// <parameter name="documentId"></parameter>
        /// <parameter name="terminalId"></parameter>
        /// <parameter name="ttl"></parameter>
        public async Task<DocumentLease?> DocumentLease_AcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
        {
            var result = await _documentLeaseStore.AcquireAsync(documentId, terminalId, ttl);
            if (result is not null) {
                _ = Clients.Others.DocumentLease_Created(result);
            }
            return result;
        }
        
        /// <summary>
        /// RenewAsync
        /// </summary>
        /// <parameter name="documentLease"></parameter>
        /// <parameter name="ttl"></parameter>
        public async Task<DocumentLease?> DocumentLease_RenewAsync(DocumentLease documentLease, TimeSpan ttl)
        {
            var result = await _documentLeaseStore.RenewAsync(documentLease, ttl);
            if (result is not null) {
                _ = Clients.Others.DocumentLease_Updated(result);
            }
            return result;
        }
        
        /// <summary>
        /// ReleaseAsync
        /// </summary>
        /// <parameter name="documentLease"></parameter>
        public async Task<bool> DocumentLease_ReleaseAsync(DocumentLease documentLease)
        {
            var result = await _documentLeaseStore.ReleaseAsync(documentLease);
            if (result) {
                _ = Clients.Others.DocumentLease_Deleted(documentLease);
            }
            return result;
        }
        
        /// <summary>
        /// ForceAcquireAsync
        /// </summary>
        /// <parameter name="documentId"></parameter>
        /// <parameter name="terminalId"></parameter>
        /// <parameter name="ttl"></parameter>
        public async Task<DocumentLease?> DocumentLease_ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
        {
            var result = await _documentLeaseStore.ForceAcquireAsync(documentId, terminalId, ttl);
            if (result is not null) {
                _ = Clients.Others.DocumentLease_Created(result);
            }
            return result;
        }
        
        /// <summary>
        /// GetAllAsync
        /// </summary>
        public async Task<List<Document>> Document_GetAllAsync(string? search = null, DocumentFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _documentService.GetAllAsync(search, filter, includes, includeDeleted);
            return result;
        }
        
        /// <summary>
        /// GetCountAsync
        /// </summary>
        public async Task<int> Document_GetCountAsync(DocumentFilter filter, bool includeDeleted = false)
        {
            var result = await _documentService.GetCountAsync(filter, includeDeleted);
            return result;
        }
        
        /// <summary>
        /// GetDocumentWithRelatedList
        /// </summary>
        /// <parameter name="id"></parameter>
        public async Task<List<Document>> Document_GetDocumentWithRelatedList(Guid id, string[]? includes = null)
        {
            var result = await _documentService.GetDocumentWithRelatedList(id, includes);
            return result;
        }
        
        /// <summary>
        /// SetDocumentStatusAsync
        /// </summary>
        /// <parameter name="documentId"></parameter>
        /// <parameter name="documentStatusCode"></parameter>
        public async Task Document_SetDocumentStatusAsync(Guid documentId, string documentStatusCode)
        {
            await _documentService.SetDocumentStatusAsync(documentId, documentStatusCode);
            _ = Clients.Others.Document_Updated(documentId);
        }
        
        /// <summary>
        /// SaveDocumentAsync
        /// </summary>
        /// <parameter name="document"></parameter>
        public async Task<Guid> Document_SaveDocumentAsync(Document document)
        {
            var isNew = document.Id == null;
            var result = await _documentService.SaveDocumentAsync(document);
            if (isNew) {
                _ = Clients.Others.Document_Created(result);
            }
            else {
                _ = Clients.Others.Document_Updated(result);
            }
            return result;
        }
        
        /// <summary>
        /// SyncManyAsync
        /// </summary>
        /// <parameter name="documents"></parameter>
        public async Task Document_SyncManyAsync(List<Document> documents)
        {
            foreach (var item in documents) {
                Console.WriteLine("Synching document "+item.Id!.ToString());
            }
            await _documentService.SyncManyAsync(documents);
        }
        
        /// <summary>
        /// GetLastDateAsync
        /// </summary>
        /// <parameter name="documentTypeId"></parameter>
        /// <parameter name="seriesId"></parameter>
        public async Task<DateTime?> Document_GetLastDateAsync(Guid? documentTypeId, Guid? seriesId)
        {
            var result = await _documentService.GetLastDateAsync(documentTypeId, seriesId);
            return result;
        }
        
        /// <summary>
        /// GetLastUpdatedAtAsync
        /// </summary>
        /// <parameter name="seriesId"></parameter>
        /// <parameter name="destinationLocationId"></parameter>
        /// <parameter name="includeDeleted"></parameter>
        public async Task<DateTime?> Document_GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false)
        {
            var result = await _documentService.GetLastUpdatedAtAsync(seriesId, destinationLocationId, includeDeleted);
            return result;
        }
        
        /// <summary>
        /// GetUpdatedSinceAsync
        /// </summary>
        /// <parameter name="dateTime"></parameter>
        /// <parameter name="seriesId"></parameter>
        /// <parameter name="destinationLocationId"></parameter>
        /// <parameter name="includes"></parameter>
        /// <parameter name="includeDeleted"></parameter>
        public async Task<List<Document>> Document_GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId = null, string[]? includes = null, bool includeDeleted = false)
        {
            var result = await _documentService.GetUpdatedSinceAsync(dateTime, seriesId, destinationLocationId, includes, includeDeleted);
            return result;
        }
        
        /// <summary>
        /// Obtiene un solo registro desde la base de datos correspondiente a esta entidad
        /// </summary>
        /// <parameter name="id"></parameter>
        public async Task<Document?> Document_FindByIdAsync(Guid id, string[]? includes = null)
        {
            var result = await _documentService.FindByIdAsync(id, includes);
            return result;
        }
        
        /// <summary>
        /// Busca el documento asociado a un lote de una producción, cuando lo hay.
        /// </summary>
        /// <parameter name="productionBatchId"></parameter>
        public async Task<Document?> Document_FindByProductionBatchIdAsync(Guid productionBatchId, string[]? includes = null)
        {
            var result = await _documentService.FindByProductionBatchIdAsync(productionBatchId, includes);
            return result;
        }
        
        /// <summary>
        /// Busca por el código de barras del documento
        /// </summary>
        /// <parameter name="barcode"></parameter>
        public async Task<Document?> Document_FindByBarcodeAsync(string barcode, string[]? includes = null)
        {
            var result = await _documentService.FindByBarcodeAsync(barcode, includes);
            return result;
        }
        
        /// <summary>
        /// Busca un documento por ID de un documento relacionado
        /// </summary>
        /// <parameter name="id"></parameter>
        public async Task<Document?> Document_FindByRelatedDocumentIdAsync(Guid id, string[]? includes = null)
        {
            var result = await _documentService.FindByRelatedDocumentIdAsync(id, includes);
            return result;
        }
        
        /// <summary>
        /// Obtiene una lista paginada de todos los registros correspondientes a esta entidad.
        /// </summary>
        /// <parameter name="includes"></parameter>
        public async Task<PaginatedResult<Document>> Document_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, DocumentFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Document>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Document>(soc)).ToList();
            var result = await _documentService.GetPaginatedAsync(pageNumber, pageSize, search, filter, orderCriteria, includes);
            return result;
        }
        
        /// <summary>
        /// GetFirstAsync
        /// </summary>
        public async Task<Document?> Document_GetFirstAsync(Guid documentTypeId, Guid seriesId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Document>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Document>(soc)).ToList();
            var result = await _documentService.GetFirstAsync(documentTypeId, seriesId, orderCriteria, includes);
            return result;
        }
        
        /// <summary>
        /// GetLastAsync
        /// </summary>
        /// <parameter name="seriesId"></parameter>
        public async Task<Document?> Document_GetLastAsync(Guid documentTypeId, Guid seriesId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
        {
            List<OrderCriterion<Document>>? orderCriteria = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Document>(soc)).ToList();
            var result = await _documentService.GetLastAsync(documentTypeId, seriesId, orderCriteria, includes);
            return result;
        }
    }
}
