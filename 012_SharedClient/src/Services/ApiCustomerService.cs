/*
 * Client-side customer service built like the carrier service: reads, ordered navigation and
 * paging go to the Customer_ methods on the API client's Hub, and every write is followed by an
 * entity event on the shared store. Typed OrderCriterion<Customer> lists are turned into
 * SerializableOrderCriterion before being sent. A batch save is also offered, and its result lists
 * created and updated Ids, which are raised together in one event.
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
    public class ApiCustomerService : ICustomerService
    {
        private readonly IApiClient _apiClient;
        /// <summary>
        /// Receives one event per single write and one combined event per batch save, each raised
        /// only after the hub call returns without throwing.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;

        public ApiCustomerService(IApiClient apiClient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiClient;
            _entityEventStore = entityEventStore;
        }

        public async Task<Customer?> FindByIdAsync(Guid id, string[]? includes = null)
            => await _apiClient.Hub.Customer_FindByIdAsync(id, includes);
        public async Task<Customer?> FindByCodeAsync(string code, string[]? includes = null)
            => await _apiClient.Hub.Customer_FindByCodeAsync(code, includes);
        public async Task<Customer?> FindByVatNumberAsync(string vatNumber, string[]? includes = null)
            => await _apiClient.Hub.Customer_FindByVatNumberAsync(vatNumber, includes);
        public async Task<List<Customer>> GetAllAsync(string? search = null, CustomerFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.Customer_GetAllAsync(search, filter, includes, includeDeleted);
        public async Task<PaginatedResult<Customer>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CustomerFilter? filter = null, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
        {// Converter OrderCriterion<T> para SerializableOrderCriterion
            var serializableOrderCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();

            // pageNumber and pageSize are passed through without any local range checks.
            return await _apiClient.Hub.Customer_GetPaginatedAsync(pageNumber, pageSize, search, filter, serializableOrderCriteria, includes);
        }
        /// <summary>
        /// Each ordered lookup converts the criteria element by element with Select, which keeps
        /// their list order.
        /// </summary>
        public async Task<Customer?> GetFirstAsync(List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
        {
            // Converter OrderCriterion<T> para SerializableOrderCriterion
            var serializableOrderCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();

            return await _apiClient.Hub.Customer_GetFirstAsync(serializableOrderCriteria, includes);
        }
        public async Task<Customer?> GetLastAsync(List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
        {
            // Converter OrderCriterion<T> para SerializableOrderCriterion
            var serializableOrderCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();

            return await _apiClient.Hub.Customer_GetLastAsync(serializableOrderCriteria, includes);
        }
        public async Task<Customer?> GetNextAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
        {
            // Converter OrderCriterion<T> para SerializableOrderCriterion
            var serializableOrderCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();

            return await _apiClient.Hub.Customer_GetNextAsync(currentId, serializableOrderCriteria, includes);
        }
        public async Task<Customer?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria = null, string[]? includes = null)
        {
            // Converter OrderCriterion<T> para SerializableOrderCriterion
            var serializableOrderCriteria = orderCriteria?.Select(oc =>
                SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();

            return await _apiClient.Hub.Customer_GetPreviousAsync(currentId, serializableOrderCriteria, includes);
        }
        public async Task<Guid> AddAsync(Customer customer)
        {
            var result = await _apiClient.Hub.Customer_AddAsync(customer);
            // Uses the Guid the hub returns, so the event names the stored record even when the
            // customer object had no Id.
            _entityEventStore.Raise(new EntityCreatedEvent<Customer, Guid>(result));
            return result;
        }
        public async Task<Guid> UpdateAsync(Customer customer)
        {
            var result = await _apiClient.Hub.Customer_UpdateAsync(customer);
            _entityEventStore.Raise(new EntityUpdatedEvent<Customer, Guid>(result));
            return result;
        }
        public async Task<Guid> SaveAsync(Customer customer)
        {
            // Only the presence of Id decides the branch, so a customer that has any Id at all
            // goes to UpdateAsync.
            if (!customer.Id.HasValue)
                return await AddAsync(customer);

            return await UpdateAsync(customer);
        }
        public async Task<bool> DeleteAsync(Customer customer)
        {
            var result = await _apiClient.Hub.Customer_DeleteAsync(customer);
            // Deleting requires customer.Id to have a value, otherwise reading Value throws after
            // the hub call has already returned.
            _entityEventStore.Raise(new EntityDeletedEvent<Customer, Guid>(customer.Id!.Value));
            return result;
        }
        public async Task<SaveManyResult> SaveManyAsync(List<Customer> customers)
        {
            // The hub's result supplies both the created and the updated Id lists for the batch.
            var result = await _apiClient.Hub.Customer_SaveManyAsync(customers);
            // One event covers the whole batch: for example, two new and three changed customers
            // give two created Ids, three updated Ids and an empty third collection.
            _entityEventStore.Raise(new EntitiesChangedEvent<Customer, Guid>(result.CreatedIds, result.UpdatedIds, []));
            return result;
        }
    }
}
