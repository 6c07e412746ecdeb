/*
 * Client-side carrier service that forwards lookups, listings and writes to the Carrier_ methods
 * on the API client's Hub. Before every ordered query, the typed OrderCriterion<Carrier> list is
 * converted to SerializableOrderCriterion, the form the hub methods take. After each add, update
 * or delete returns, a matching entity event is raised on the shared event store, and if the hub
 * call throws, no event is raised. SaveAsync chooses between add and update based on whether the
 * carrier already has an Id.
 */
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using System.Linq;

namespace Shared.Client.Services
{
    public class ApiCarrierService : ICarrierService
    {
        private readonly IApiClient _apiClient;
        /// <summary>
        /// Shared event store that receives the created, updated and deleted notifications after
        /// hub writes return.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;

        public ApiCarrierService(IApiClient apiClient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiClient;
            _entityEventStore = entityEventStore;
        }

        public async Task<Carrier?> FindByIdAsync(Guid id, string[]? includes = null)
            => await _apiClient.Hub.Carrier_FindByIdAsync(id, includes);
        public async Task<Carrier?> FindByCodeAsync(string code, string[]? includes = null)
            => await _apiClient.Hub.Carrier_FindByCodeAsync(code, includes);
        public async Task<Carrier?> FindByVatNumberAsync(string vatNumber, string[]? includes = null)
            => await _apiClient.Hub.Carrier_FindByVatNumberAsync(vatNumber, includes);
        public async Task<List<Carrier>> GetAllAsync(string? search = null, CarrierFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.Carrier_GetAllAsync(search, filter, includes, includeDeleted);
        public async Task<PaginatedResult<Carrier>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CarrierFilter? filter = null, List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null)
        {
            // Converter OrderCriterion<T> para SerializableOrderCriterion
            var serializableOrderCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();

            // A null orderCriteria stays null through the ?. chain, so the hub receives null
            // rather than an empty list, while an empty list becomes an empty serializable list.
            return await _apiClient.Hub.Carrier_GetPaginatedAsync(pageNumber, pageSize, search, filter, serializableOrderCriteria, includes);
        }
        /// <summary>
        /// First, last, next and previous lookups repeat the same conversion, so any change to how
        /// criteria are serialized must be made in each of them.
        /// </summary>
        public async Task<Carrier?> GetFirstAsync(List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null)
        {
            // Converter OrderCriterion<T> para SerializableOrderCriterion
            var serializableOrderCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();

            return await _apiClient.Hub.Carrier_GetFirstAsync(serializableOrderCriteria, includes);
        }
        public async Task<Carrier?> GetLastAsync(List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null)
        {
            // Converter OrderCriterion<T> para SerializableOrderCriterion
            var serializableOrderCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();

            return await _apiClient.Hub.Carrier_GetLastAsync(serializableOrderCriteria, includes);
        }
        /// <summary>
        /// The hub receives currentId together with the converted ordering, and this method makes
        /// no local check on currentId.
        /// </summary>
        public async Task<Carrier?> GetNextAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null)
        {
            // Converter OrderCriterion<T> para SerializableOrderCriterion
            var serializableOrderCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();

            return await _apiClient.Hub.Carrier_GetNextAsync(currentId, serializableOrderCriteria, includes);
        }
        public async Task<Carrier?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria = null, string[]? includes = null)
        {
            // Converter OrderCriterion<T> para SerializableOrderCriterion
            var serializableOrderCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();

            return await _apiClient.Hub.Carrier_GetPreviousAsync(currentId, serializableOrderCriteria, includes);
        }
        public async Task<Guid> AddAsync(Carrier carrier)
        {
            var result = await _apiClient.Hub.Carrier_AddAsync(carrier);
            // The event carries the Guid returned by the hub rather than carrier.Id, so a new
            // carrier's Id does not need to be set locally.
            _entityEventStore.Raise(new EntityCreatedEvent<Carrier, Guid>(result));
            return result;
        }
        public async Task<Guid> UpdateAsync(Carrier carrier)
        {
            var result = await _apiClient.Hub.Carrier_UpdateAsync(carrier);
            _entityEventStore.Raise(new EntityUpdatedEvent<Carrier, Guid>(result));
            return result;
        }
        public async Task<Guid> SaveAsync(Carrier carrier)
        {
            // Example: a carrier whose Id has no value goes to AddAsync and raises a created
            // event, while one with an Id goes to UpdateAsync and raises an updated event.
            if (!carrier.Id.HasValue)
                return await AddAsync(carrier);

            return await UpdateAsync(carrier);
        }
        public async Task<bool> DeleteAsync(Carrier carrier)
        {
            var result = await _apiClient.Hub.Carrier_DeleteAsync(carrier);
            // The hub returns only a bool, so the event uses the carrier's own Id, which must have
            // a value here or reading Value throws after the hub call has already returned.
            _entityEventStore.Raise(new EntityDeletedEvent<Carrier, Guid>(carrier.Id!.Value));
            return result;
        }
    }
}
