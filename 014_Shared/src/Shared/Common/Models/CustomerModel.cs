/*
 * Wraps a Customer entity and mirrors its address entities as CustomerAddressModel items in
 * CustomerAddresses, kept two-way. Adding or removing an address model updates the entity's list
 * and marks the customer changed. FiscalAddress picks the first fiscal address from that
 * collection. The constructor makes sure a new customer starts with one fiscal address while still
 * reporting no changes.
 */
using System.Collections.ObjectModel;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class CustomerModel : BaseEntityModel<Customer, CustomerModel>, IFactory<Customer, CustomerModel>
{
    public CustomerModel() : this(new Customer())
    {
    }

    public CustomerModel(Customer customer) : base(customer)
    {
        // A null address list is replaced first, since the sync enumerates it and later adds to
        // it.
        customer.CustomerAddresses ??= [];
        SyncCollection(customer.CustomerAddresses, CustomerAddresses);

        // Every customer has a fiscal address (CustomerValidator requires it); a new customer
        // gets an empty one in its country.
        if (customer.Id is null && FiscalAddress is null)
        {
            // Goes through the observable collection, so the sync adds the new entity to
            // customer.CustomerAddresses and sets IsChanged. The country is copied only at this
            // moment, so a later change to the customer's Country doesn't reach the address.
            CustomerAddresses.Add(new CustomerAddressModel(new CustomerAddress
            {
                CustomerAddressTypeCode = CustomerAddressTypeCode.Fiscal,
                Customer = customer,
                CustomerId = customer.Id,
                Country = customer.Country,
                CountryId = customer.CountryId
            }));
            // Undoes the IsChanged raised by the add above, so an untouched new customer doesn't
            // look edited.
            IsChanged = false;
        }
    }

    public ObservableCollection<CustomerAddressModel> CustomerAddresses { get; } = [];

    /// <summary>
    /// Computed on each read; nothing raises PropertyChanged for it when addresses are added or
    /// removed. With two fiscal addresses it returns the first in collection order; with none it
    /// returns null.
    /// </summary>
    public CustomerAddressModel? FiscalAddress =>
        CustomerAddresses.FirstOrDefault(a => a.CustomerAddressTypeCode == CustomerAddressTypeCode.Fiscal);

    public static CustomerModel New(Customer e) => new(e);

    public Guid? Id => _entity.Id;

    public string Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }

    public string VatNumber
    {
        get => _entity.VatNumber;
        set => SetProperty(_entity.VatNumber, value, _entity, (u, n) => u.VatNumber = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public Guid? CountryId
    {
        get => _entity.CountryId;
        private set => SetProperty(_entity.CountryId, value, _entity, (u, n) => u.CountryId = n);
    }

    public string Phone
    {
        get => _entity.Phone;
        set => SetProperty(_entity.Phone, value, _entity, (u, n) => u.Phone = n);
    }

    public string Mobile
    {
        get => _entity.Mobile;
        set => SetProperty(_entity.Mobile, value, _entity, (u, n) => u.Mobile = n);
    }

    public string Email
    {
        get => _entity.Email;
        set => SetProperty(_entity.Email, value, _entity, (u, n) => u.Email = n);
    }

    public string CAE
    {
        get => _entity.CAE;
        set => SetProperty(_entity.CAE, value, _entity, (u, n) => u.CAE = n);
    }

    public string Gln
    {
        get => _entity.Gln;
        set => SetProperty(_entity.Gln, value, _entity, (u, n) => u.Gln = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    public Country? Country
    {
        get => _entity.Country;
        set
        {
            SetProperty(_entity.Country, value, _entity, (u, n) => u.Country = n);
            CountryId = value?.Id;
        }
    }
}
