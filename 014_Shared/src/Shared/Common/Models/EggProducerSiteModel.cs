/*
 * Wraps an EggProducerSite entity for editing, passing scalar values such as Code, AltCode and
 * IsActive to the entity through SetProperty. The production system and supplier are chosen by
 * assigning their objects, which also set the private foreign keys. The model also keeps an
 * observable Locations collection, which the constructor passes to SyncCollection together with
 * the entity's Locations list.
 */
using System.Collections.ObjectModel;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class EggProducerSiteModel : BaseEntityModel<EggProducerSite, EggProducerSiteModel>, IFactory<EggProducerSite, EggProducerSiteModel>
{
    public EggProducerSiteModel() : this(new EggProducerSite())
    {
    }

    public EggProducerSiteModel(EggProducerSite eggProducerSite) : base(eggProducerSite)
    {
        // Replaces a null list with an empty one so SyncCollection never receives null. Locations
        // already exists here because property initializers run before the constructor body.
        eggProducerSite.Locations ??= [];
        SyncCollection(eggProducerSite.Locations, Locations);
    }

    /// <summary>
    /// Get-only, so callers change its contents rather than replacing the collection.
    /// </summary>
    public ObservableCollection<Location> Locations { get; } = [];

    public static EggProducerSiteModel New(EggProducerSite e) => new(e);

    public Guid? Id => _entity.Id;

    public string Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }

    public string AltCode
    {
        get => _entity.AltCode;
        set => SetProperty(_entity.AltCode, value, _entity, (u, n) => u.AltCode = n);
    }

    public EggProducerTypeCode EggProducerTypeCode
    {
        get => _entity.EggProducerTypeCode;
        set => SetProperty(_entity.EggProducerTypeCode, value, _entity, (u, n) => u.EggProducerTypeCode = n);
    }

    public Guid? EggProductionSystemId
    {
        get => _entity.EggProductionSystemId;
        private set => SetProperty(_entity.EggProductionSystemId, value, _entity, (u, n) => u.EggProductionSystemId = n);
    }

    public Guid? SupplierId
    {
        get => _entity.SupplierId;
        private set => SetProperty(_entity.SupplierId, value, _entity, (u, n) => u.SupplierId = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    public EggProductionSystem? EggProductionSystem
    {
        get => _entity.EggProductionSystem;
        set
        {
            SetProperty(_entity.EggProductionSystem, value, _entity, (u, n) => u.EggProductionSystem = n);
            // Assigning null clears both the production system and its Id.
            EggProductionSystemId = value?.Id;
        }
    }

    public Supplier? Supplier
    {
        get => _entity.Supplier;
        set
        {
            SetProperty(_entity.Supplier, value, _entity, (u, n) => u.Supplier = n);
            SupplierId = value?.Id;
        }
    }
}
