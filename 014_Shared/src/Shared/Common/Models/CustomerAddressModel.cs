/*
 * Wraps a CustomerAddress entity, the item type a CustomerModel keeps in its CustomerAddresses
 * collection. Text and type properties write straight to the entity. The owning customer and the
 * country are each set through a navigation property whose setter also writes the matching private
 * id. While the model sits in that collection, any real change also marks the owning customer
 * changed.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class CustomerAddressModel : BaseEntityModel<CustomerAddress, CustomerAddressModel>, IFactory<CustomerAddress, CustomerAddressModel>
{
    public CustomerAddressModel() : this(new CustomerAddress())
    {
    }

    public CustomerAddressModel(CustomerAddress customerAddress) : base(customerAddress)
    {
    }

    public static CustomerAddressModel New(CustomerAddress e) => new(e);

    public Guid? Id => _entity.Id;

    public Guid? CustomerId
    {
        get => _entity.CustomerId;
        // From outside, CustomerId changes only through Customer.
        private set => SetProperty(_entity.CustomerId, value, _entity, (u, n) => u.CustomerId = n);
    }

    public CustomerAddressTypeCode CustomerAddressTypeCode
    {
        get => _entity.CustomerAddressTypeCode;
        set => SetProperty(_entity.CustomerAddressTypeCode, value, _entity, (u, n) => u.CustomerAddressTypeCode = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public string Address
    {
        get => _entity.Address;
        set => SetProperty(_entity.Address, value, _entity, (u, n) => u.Address = n);
    }

    public string Address2
    {
        get => _entity.Address2;
        set => SetProperty(_entity.Address2, value, _entity, (u, n) => u.Address2 = n);
    }

    public string City
    {
        get => _entity.City;
        set => SetProperty(_entity.City, value, _entity, (u, n) => u.City = n);
    }

    public string PostalCode
    {
        get => _entity.PostalCode;
        set => SetProperty(_entity.PostalCode, value, _entity, (u, n) => u.PostalCode = n);
    }

    public Guid? CountryId
    {
        get => _entity.CountryId;
        private set => SetProperty(_entity.CountryId, value, _entity, (u, n) => u.CountryId = n);
    }

    public string Gln
    {
        get => _entity.Gln;
        set => SetProperty(_entity.Gln, value, _entity, (u, n) => u.Gln = n);
    }

    public Customer? Customer
    {
        get => _entity.Customer;
        set
        {
            SetProperty(_entity.Customer, value, _entity, (u, n) => u.Customer = n);
            // Set after the navigation; a customer with no Id yet leaves CustomerId null even
            // though Customer is filled.
            CustomerId = value?.Id;
        }
    }

    public Country? Country
    {
        get => _entity.Country;
        set
        {
            SetProperty(_entity.Country, value, _entity, (u, n) => u.Country = n);
            // Same order as Customer: Country first, then CountryId from its Id.
            CountryId = value?.Id;
        }
    }
}
