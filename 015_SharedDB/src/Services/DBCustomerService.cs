/*
 * Saves customers together with their address lists and raises an entity event after each
 * successful add or update. AddAsync and UpdateAsync both go through _saveAsync, which opens a
 * database transaction, stores the customer and then syncs its addresses so that the database
 * matches the list passed in. Any failure rolls the whole transaction back, and no event is
 * raised. Lookups by code or VAT number go straight to the customer repository.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBCustomerService : DBBaseEntityService<Customer, CustomerFilter>, ICustomerService
{
    private readonly IAddressRepository _addressRepository;
    private readonly ICustomerRepository _customerRepository;
    private readonly ICustomerShippingAddressRepository _customerShippingAddressRepository;

    public DBCustomerService(AppDbContext dbContext, IAddressRepository addressRepository,
        ICustomerRepository customerRepository, ICustomerShippingAddressRepository customerShippingAddressRepository,
        IEntityEventStore entityEventStore) : base(dbContext, customerRepository, entityEventStore)
    {
        _addressRepository = addressRepository;
        _customerRepository = customerRepository;
        _customerShippingAddressRepository = customerShippingAddressRepository;
    }

    /// <summary>
    /// Returns the single customer matching the given code, or null, passing the include list
    /// through to the repository.
    /// </summary>
    public async Task<Customer?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _customerRepository.FindByAsync(c => c.Code, code, includes);
    }

    public async Task<Customer?> FindByVatNumberAsync(string vatNumber, string[]? includes = null)
    {
        return await _customerRepository.FindByAsync(c => c.VatNumber, vatNumber, includes);
    }

 
    /// <summary>
    /// The created event is raised only after _saveAsync has committed, so a failed save raises
    /// nothing.
    /// </summary>
    public override async Task<Guid> AddAsync(Customer customer)
    {
        var id = await _saveAsync(customer);
        await _entityEventStore.Raise(new EntityCreatedEvent<Customer, Guid>(id));
        return id;
    }

    public override async Task<Guid> UpdateAsync(Customer customer)
    {
        var id = await _saveAsync(customer);
        await _entityEventStore.Raise(new EntityUpdatedEvent<Customer, Guid>(id));
        return id;
    }

    /// <summary>
    /// Rejects a null customer, writes the customer and its addresses in one transaction, and
    /// returns the customer's Id.
    /// </summary>
    private async Task<Guid> _saveAsync(Customer customer)
    {
        if (customer == null)
        {
            throw new ArgumentNullException(nameof(customer));
        }

        // Keeps only CountryId and drops the Country object, so the save carries just the key.
        if (customer.Country != null)
        {
            customer.CountryId = customer.Country.Id;
            customer.Country = null;
        }

        // The customer and its address changes commit or roll back together.
        using var transaction = await _dbContext.Database.BeginTransactionAsync();
        try
        {
            // Addresses are taken off the customer before it is saved and synced afterwards, once
            // the customer has an Id. A null list counts as empty, so every stored address for the
            // customer is deleted.
            var customerShippingAddresses = customer.CustomerAddresses ?? new List<CustomerAddress>();
            customer.CustomerAddresses = null;

            // A customer without an Id is new and is inserted; otherwise it is updated.
            if (!customer.Id.HasValue)
            {
                customer = await _customerRepository.AddAsync(customer);
            }
            else
            {
                customer = await _customerRepository.UpdateAsync(customer);
            }

            await SyncCustomerShippingAddresses(customer, customerShippingAddresses);

            // Commit the transaction  
            await transaction.CommitAsync();
            // This relies on the repository returning the customer with its Id set.
            return customer.Id.Value;
        }
        catch
        {
            // The rollback covers any exception from the saves or the commit, and the original
            // exception is then rethrown.
            await transaction.RollbackAsync();
            throw;
        }
    }

    /// <summary>
    /// Compares the incoming list with the stored addresses for this customer. Example: stored A
    /// and B, incoming B (with Id) and C (no Id) leads to deleting A, updating B and adding C.
    /// </summary>
    private async Task SyncCustomerShippingAddresses(Customer customer, List<CustomerAddress> recordsToSync)
    {
        #region CustomerShippingAddresses

        List<CustomerAddress> recordsFromDatabase =
            await _customerShippingAddressRepository.GetByAsync(csa => csa.CustomerId, customer.Id!.Value);
        var recordsToAdd = recordsToSync.Where(ps => !ps.Id.HasValue).ToList();
        var recordsToUpdate = recordsToSync.Where(ps => ps.Id.HasValue).ToList();
        var updateIds = recordsToUpdate.Where(id => id != null).Select(ps => ps.Id!.Value).ToList();
        // A stored address is deleted when its Id is not among the incoming Ids.
        var recordsToDelete = recordsFromDatabase.Where(cps =>
            cps.Id.HasValue && updateIds.Contains(cps.Id.Value) != true).ToList();

        foreach (var itemToDelete in recordsToDelete)
        {
            await _customerShippingAddressRepository.DeleteAsync(itemToDelete);
        }

        foreach (var itemToAdd in recordsToAdd)
        {
            // Each record gets this customer's Id before saving, because SaveCustomerAddressAsync
            // requires it.
            itemToAdd.CustomerId = customer.Id;
            await SaveCustomerAddressAsync(itemToAdd);
        }

        foreach (var itemToUpdate in recordsToUpdate)
        {
            itemToUpdate.CustomerId = customer.Id;
            await SaveCustomerAddressAsync(itemToUpdate);
        }

        #endregion
    }

    /// <summary>
    /// Inserts or updates one address based on whether it already has an Id, and returns the
    /// result.
    /// </summary>
    private async Task<CustomerAddress> SaveCustomerAddressAsync(CustomerAddress customerAddress)
    {
        // The Customer object is dropped and only CustomerId is kept.
        customerAddress.Customer = null;

        if (!customerAddress.CustomerId.HasValue)
        {
            throw new ArgumentNullException(nameof(customerAddress.CustomerId));
        }

        if (customerAddress.Country != null)
        {
            customerAddress.CountryId = customerAddress.Country.Id;
            customerAddress.Country = null;
        }

        if (!customerAddress.Id.HasValue)
        {
            customerAddress = await _customerShippingAddressRepository.AddAsync(customerAddress);
        }
        else
        {
            customerAddress = await _customerShippingAddressRepository.UpdateAsync(customerAddress);
        }


        return customerAddress;
    }

}
