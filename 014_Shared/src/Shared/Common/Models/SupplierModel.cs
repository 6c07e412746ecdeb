/*
 * Wraps a Supplier entity for editing: scalar fields read from and write onto the entity, its
 * producer sites and product types are mirrored into observable collections when the model is
 * built, and CountryId follows the Country object assigned.
 */
using System.Collections.ObjectModel;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class SupplierModel : BaseEntityModel<Supplier, SupplierModel>, IFactory<Supplier, SupplierModel>
{
    public SupplierModel() : this(new Supplier())
    {
    }

    public SupplierModel(Supplier supplier) : base(supplier)
    {
        // Each child list on the entity is replaced by an empty list when null before it is passed
        // to SyncCollection, so the entity is changed even when it is only wrapped.
        supplier.EggProducerSites ??= [];
        SyncCollection(supplier.EggProducerSites, EggProducerSites);
        supplier.SupplierProductTypes ??= [];
        SyncCollection(supplier.SupplierProductTypes, SupplierProductTypes);
    }

    public ObservableCollection<EggProducerSiteModel> EggProducerSites { get; } = [];
    /// <summary>
    /// SupplierProductTypes holds the entity type directly, while EggProducerSites holds models.
    /// </summary>
    public ObservableCollection<SupplierProductType> SupplierProductTypes { get; } = [];

    public static SupplierModel New(Supplier e) => new(e);

    public Guid? Id => _entity.Id;

    public string Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public string VatNumber
    {
        get => _entity.VatNumber;
        set => SetProperty(_entity.VatNumber, value, _entity, (u, n) => u.VatNumber = n);
    }

    public string Address
    {
        get => _entity.Address;
        set => SetProperty(_entity.Address, value, _entity, (u, n) => u.Address = n);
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
            // The country is written before its id, so assigning null clears both; CountryId has a
            // private setter and changes only here.
            SetProperty(_entity.Country, value, _entity, (u, n) => u.Country = n);
            CountryId = value?.Id;
        }
    }
}
