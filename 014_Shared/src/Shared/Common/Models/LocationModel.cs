/*
 * Wraps a Location entity for editing, with one property per entity field and each write passed to
 * the entity through SetProperty. The parent location, egg producer site, type and country are set
 * by assigning their objects. Each of those setters stores the object and then copies its Id into
 * a private foreign key, so those keys never change on their own. Other values, such as
 * EggGraderId, EggGraderTrackNum, WarehouseId and ParentLocationName, have public setters and no
 * navigation here. They are written directly, and nothing in this class ties them to other
 * properties.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class LocationModel : BaseEntityModel<Location, LocationModel>, IFactory<Location, LocationModel>
{
    /// <summary>
    /// The parameterless form wraps a fresh Location entity.
    /// </summary>
    public LocationModel() : this(new Location())
    {
    }

    public LocationModel(Location location) : base(location)
    {
    }

    public static LocationModel New(Location e) => new(e);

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

    /// <summary>
    /// Nullable, unlike Code and Name, so null is a valid stored value.
    /// </summary>
    public string? Description
    {
        get => _entity.Description;
        set => SetProperty(_entity.Description, value, _entity, (u, n) => u.Description = n);
    }

    public Guid? TypeId
    {
        get => _entity.TypeId;
        // Private: only the Type setter below changes it.
        private set => SetProperty(_entity.TypeId, value, _entity, (u, n) => u.TypeId = n);
    }

    public LocationType? Type
    {
        get => _entity.Type;
        set
        {
            // Setting a type with Id X sets Type and then TypeId to X; setting null clears both.
            SetProperty(_entity.Type, value, _entity, (u, n) => u.Type = n);
            TypeId = value?.Id;
        }
    }

    public bool AllowMixedItems
    {
        get => _entity.AllowMixedItems;
        set => SetProperty(_entity.AllowMixedItems, value, _entity, (u, n) => u.AllowMixedItems = n);
    }

    public int DisplayOrder
    {
        get => _entity.DisplayOrder;
        set => SetProperty(_entity.DisplayOrder, value, _entity, (u, n) => u.DisplayOrder = n);
    }

    public bool CanAllocateInventory
    {
        get => _entity.CanAllocateInventory;
        set => SetProperty(_entity.CanAllocateInventory, value, _entity, (u, n) => u.CanAllocateInventory = n);
    }

    /// <summary>
    /// Stored as given; assigning Parent does not change it.
    /// </summary>
    public int Level
    {
        get => _entity.Level;
        set => SetProperty(_entity.Level, value, _entity, (u, n) => u.Level = n);
    }

    /// <summary>
    /// A separate stored string; assigning Parent does not refresh it.
    /// </summary>
    public string? ParentLocationName
    {
        get => _entity.ParentLocationName;
        set => SetProperty(_entity.ParentLocationName, value, _entity, (u, n) => u.ParentLocationName = n);
    }

    /// <summary>
    /// A non-nullable key written directly, with no warehouse navigation here to keep in step with
    /// it.
    /// </summary>
    public Guid WarehouseId
    {
        get => _entity.WarehouseId;
        set => SetProperty(_entity.WarehouseId, value, _entity, (u, n) => u.WarehouseId = n);
    }

    public string? AllowedItemTypes
    {
        get => _entity.AllowedItemTypes;
        set => SetProperty(_entity.AllowedItemTypes, value, _entity, (u, n) => u.AllowedItemTypes = n);
    }

    public bool IsPickable
    {
        get => _entity.IsPickable;
        set => SetProperty(_entity.IsPickable, value, _entity, (u, n) => u.IsPickable = n);
    }

    public string? Dimensions
    {
        get => _entity.Dimensions;
        set => SetProperty(_entity.Dimensions, value, _entity, (u, n) => u.Dimensions = n);
    }

    public bool RequiresPicking
    {
        get => _entity.RequiresPicking;
        set => SetProperty(_entity.RequiresPicking, value, _entity, (u, n) => u.RequiresPicking = n);
    }

    public Guid? ParentId
    {
        get => _entity.ParentId;
        private set => SetProperty(_entity.ParentId, value, _entity, (u, n) => u.ParentId = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    public bool IsVirtual
    {
        get => _entity.IsVirtual;
        set => SetProperty(_entity.IsVirtual, value, _entity, (u, n) => u.IsVirtual = n);
    }

    public bool CanReceiveEggs
    {
        get => _entity.CanReceiveEggs;
        set => SetProperty(_entity.CanReceiveEggs, value, _entity, (u, n) => u.CanReceiveEggs = n);
    }

    public bool CanStoreFinishedProducts
    {
        get => _entity.CanStoreFinishedProducts;
        set => SetProperty(_entity.CanStoreFinishedProducts, value, _entity, (u, n) => u.CanStoreFinishedProducts = n);
    }

    public bool CanSupplyProductionComponents
    {
        get => _entity.CanSupplyProductionComponents;
        set => SetProperty(_entity.CanSupplyProductionComponents, value, _entity, (u, n) => u.CanSupplyProductionComponents = n);
    }

    /// <summary>
    /// Unlike the other keys in this class, this one has a public setter and no EggGrader
    /// navigation. It is written directly, alongside EggGraderTrackNum.
    /// </summary>
    public Guid? EggGraderId
    {
        get => _entity.EggGraderId;
        set => SetProperty(_entity.EggGraderId, value, _entity, (u, n) => u.EggGraderId = n);
    }

    /// <summary>
    /// Nullable, so the entity can hold no track number at all.
    /// </summary>
    public int? EggGraderTrackNum
    {
        get => _entity.EggGraderTrackNum;
        set => SetProperty(_entity.EggGraderTrackNum, value, _entity, (u, n) => u.EggGraderTrackNum = n);
    }

    public Guid? EggProducerSiteId
    {
        get => _entity.EggProducerSiteId;
        // Private: only the EggProducerSite setter below changes it.
        private set => SetProperty(_entity.EggProducerSiteId, value, _entity, (u, n) => u.EggProducerSiteId = n);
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

    /// <summary>
    /// Written independently of Code; nothing in this class derives one from the other.
    /// </summary>
    public string PackingCentreCode
    {
        get => _entity.PackingCentreCode;
        set => SetProperty(_entity.PackingCentreCode, value, _entity, (u, n) => u.PackingCentreCode = n);
    }

    public string PackingCentreAltCode
    {
        get => _entity.PackingCentreAltCode;
        set => SetProperty(_entity.PackingCentreAltCode, value, _entity, (u, n) => u.PackingCentreAltCode = n);
    }

    public Location? Parent
    {
        get => _entity.Parent;
        set
        {
            // The navigation is written first, then the key. A parent with a null Id, such as one
            // not yet saved, leaves ParentId null.
            SetProperty(_entity.Parent, value, _entity, (u, n) => u.Parent = n);
            ParentId = value?.Id;
        }
    }

    public EggProducerSite? EggProducerSite
    {
        get => _entity.EggProducerSite;
        set
        {
            SetProperty(_entity.EggProducerSite, value, _entity, (u, n) => u.EggProducerSite = n);
            // Assigning a site sets EggProducerSiteId to its Id; null clears both.
            EggProducerSiteId = value?.Id;
        }
    }

    public Country? Country
    {
        get => _entity.Country;
        set
        {
            SetProperty(_entity.Country, value, _entity, (u, n) => u.Country = n);
            // Assigning null clears both Country and CountryId.
            CountryId = value?.Id;
        }
    }
}
