/*
 * Client-side product access that forwards every read and write to a product method on the API
 * client's hub and hands back the hub's result unchanged. Reads do nothing else, while add,
 * update, delete and save-many also raise an entity event through the shared event store once the
 * hub call has returned, so a failing hub call raises no event. SaveAsync chooses between add and
 * update by whether the product already has an Id. The ordered lookups convert their sort criteria
 * into a serializable form before sending them.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Client.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services
{
    // Service implementation for handling products on client side
    //==============================================================
    public class ApiProductService(IApiClient apiClient, IEntityEventStore entityEventStore) : IProductService
    {
        /// <summary>
        /// Every method here goes through this client's Hub, and nothing is cached on this side.
        /// </summary>
        private readonly IApiClient _apiClient = apiClient;
        /// <summary>
        /// Receives the created, updated, deleted and batch-changed events raised after successful
        /// writes.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore = entityEventStore;

        /// <summary>
        /// The includes names pass through untouched, and a null result means the hub found no
        /// product for that id.
        /// </summary>
        public async Task<Product?> FindByIdAsync(Guid id, string[]? includes = null)
        {
            var response = await _apiClient.Hub.Product_FindByIdAsync(id, includes);
            return response;
        }

        /// <inheritdoc />
        public async Task<Product?> FindByReferenceAsync(string reference, string[]? includes = null)
        {
            var response = await _apiClient.Hub.Product_FindByReferenceAsync(reference, includes);
            return response;
        }

        /// <inheritdoc />
        public async Task<Product?> FindByBarcodeAsync(string barcode, string[]? includes = null)
        {
            var response = await _apiClient.Hub.Product_FindByBarcodeAsync(barcode, includes);
            return response;
        }

        /// <inheritdoc />
        public async Task<Product?> FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null)
        {
            var response = await _apiClient.Hub.Product_FindBySupplierReferenceAsync(supplierId, reference, includes);
            return response;
        }

        /// <inheritdoc />
        public async Task<Product?> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null)
        {
            var response = await _apiClient.Hub.Product_FindBySupplierGTINAsync(supplierId, gtin, includes);
            return response;
        }

        /// <inheritdoc />
        public async Task<Product?> FindByPackagingGTINAsync(string gtin, string[]? includes = null)
        {
            var response = await _apiClient.Hub.Product_FindByPackagingGTINAsync(gtin, includes);
            return response;
        }

        /// <summary>
        /// search, filter and includes may each be null and are forwarded as given; includeDeleted
        /// defaults to false, so deleted products come back only when asked for.
        /// </summary>
        public async Task<List<Product>> GetAllAsync(string? search = null, ProductFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        {
            var response = await _apiClient.Hub.Product_GetAllAsync(search, filter, includes, includeDeleted);
            return response;
        }

        /// <summary>
        /// The products returned are those the hub reports as changed after dateTime, since the
        /// comparison is left entirely to the hub.
        /// </summary>
        public async Task<List<Product>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            var response = await _apiClient.Hub.Product_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
            return response;
        }


        /// <summary>
        /// pageNumber and pageSize reach the hub unchecked, so their base and valid range are
        /// whatever the hub accepts.
        /// </summary>
        public async Task<PaginatedResult<Product>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, ProductFilter? filter = null, string[]? includes = null)
        {
            var response = await _apiClient.Hub.Product_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
            return response;
        }

        /// <inheritdoc />
        public async Task<Product?> GetFirstAsync(List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null)
        {
            // Convert OrderCriterion to SerializableOrderCriterion for SignalR serialization
            var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            
            // A null orderCriteria stays null through the ?. conversion above, so no sort criteria
            // are sent at all.
            var response = await _apiClient.Hub.Product_GetFirstAsync(serializableOrderCriteria, includes);
            return response;
        }

        /// <inheritdoc />
        public async Task<Product?> GetLastAsync(List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null)
        {
            // Convert OrderCriterion to SerializableOrderCriterion for SignalR serialization
            var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            
            var response = await _apiClient.Hub.Product_GetLastAsync(serializableOrderCriteria, includes);
            return response;
        }

        /// <inheritdoc />
        public async Task<Product?> GetNextAsync(Guid currentId, List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null)
        {
            // Convert OrderCriterion to SerializableOrderCriterion for SignalR serialization
            var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            
            // currentId anchors the step, so to move within one ordering, pass the same criteria
            // that were used to reach currentId.
            var response = await _apiClient.Hub.Product_GetNextAsync(currentId, serializableOrderCriteria, includes);
            return response;
        }

        /// <inheritdoc />
        public async Task<Product?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null)
        {
            // Convert OrderCriterion to SerializableOrderCriterion for SignalR serialization
            var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
            
            var response = await _apiClient.Hub.Product_GetPreviousAsync(currentId, serializableOrderCriteria, includes);
            return response;
        }

        /// <inheritdoc />
        public async Task<Guid> AddAsync(Product product)
        {
            var response = await _apiClient.Hub.Product_AddAsync(product);
            // The hub returns the new product's Id, and the created event carries that Id; the
            // event is raised only after the add has succeeded.
            await _entityEventStore.Raise(new EntityCreatedEvent<Product, Guid>(response));
            return response;
        }

        /// <inheritdoc />
        public async Task<Guid> UpdateAsync(Product product)
        {
            var response = await _apiClient.Hub.Product_UpdateAsync(product);
            // The updated event carries the Id returned by the hub rather than product.Id.
            await _entityEventStore.Raise(new EntityUpdatedEvent<Product, Guid>(response));
            return response;
        }

        /// <inheritdoc />
        public async Task<Guid> SaveAsync(Product product)
        {
            // Example: a new Product with Id null goes to AddAsync and gets its Id from the hub,
            // while one loaded earlier with an Id goes to UpdateAsync; the matching event is
            // raised by the called method, not here.
            if (product.Id == null)
                return await AddAsync(product);
            else
                return await UpdateAsync(product);
        }

        /// <inheritdoc />
        public async Task<bool> DeleteAsync(Product product)
        {
            var response = await _apiClient.Hub.Product_DeleteAsync(product);
            // product.Id must be set, because if it is null then .Value throws
            // InvalidOperationException after the hub delete has already run, so the delete
            // happens but the event does not.
            await _entityEventStore.Raise(new EntityDeletedEvent<Product, Guid>(product.Id!.Value));
            return response;
        }

        /// <inheritdoc />
        public async Task<SaveManyResult> SaveManyAsync(List<Product> products)
        {
            var response = await _apiClient.Hub.Product_SaveManyAsync(products);
            // One batch event covers the whole save: the created and updated Ids come from the
            // hub's result, and the deleted list is always empty because this call passes no
            // deletions.
            await _entityEventStore.Raise(new EntitiesChangedEvent<Product, Guid>(response.CreatedIds, response.UpdatedIds, Array.Empty<Guid>()));
            return response;
        }
    }
}
