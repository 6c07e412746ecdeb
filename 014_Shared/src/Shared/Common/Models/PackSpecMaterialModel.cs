/*
 * Wraps a PackSpecMaterial entity describing one material line of a pack specification. The line
 * holds its type, product, quantity and unit, plus an optional separator product with its own
 * quantity per layer and unit. Product, UOM, SeparatorProduct and SeparatorUOM are set by
 * assigning objects, whose setters also copy the Id into the matching private key. The model can
 * also carry the PackSpecLevelModel it was built for, from which LevelNumber is read.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class PackSpecMaterialModel : BaseEntityModel<PackSpecMaterial, PackSpecMaterialModel>, IFactory<PackSpecMaterial, PackSpecMaterialModel>
{
    public PackSpecMaterialModel() : this(new PackSpecMaterial())
    {
    }

    public PackSpecMaterialModel(PackSpecMaterial packSpecMaterial) : base(packSpecMaterial)
    {
    }

    /// <summary>
    /// Runs the entity-only constructor first, then records the level. This is the only place
    /// PackSpecLevel is set, since the property has no setter.
    /// </summary>
    public PackSpecMaterialModel(PackSpecMaterial packSpecMaterial, PackSpecLevelModel packSpecLevel) : this(packSpecMaterial)
    {
        PackSpecLevel = packSpecLevel;
    }

    /// <summary>The level the material belongs to.</summary>
    public PackSpecLevelModel? PackSpecLevel { get; }

    /// <summary>
    /// Read live from the level model. Built with a level whose LevelNumber is 2, it returns 2 and
    /// follows later changes to that level. Built through New or the other constructors, it is
    /// null.
    /// </summary>
    public int? LevelNumber => PackSpecLevel?.LevelNumber;

    public static PackSpecMaterialModel New(PackSpecMaterial e) => new(e);

    public Guid? Id => _entity.Id;

    /// <summary>
    /// Public and independent of the PackSpecLevel model; setting one does not change the other.
    /// </summary>
    public Guid? PackSpecLevelId
    {
        get => _entity.PackSpecLevelId;
        set => SetProperty(_entity.PackSpecLevelId, value, _entity, (u, n) => u.PackSpecLevelId = n);
    }

    public PackSpecMaterialType PackSpecMaterialType
    {
        get => _entity.PackSpecMaterialType;
        set => SetProperty(_entity.PackSpecMaterialType, value, _entity, (u, n) => u.PackSpecMaterialType = n);
    }

    public Guid? ProductId
    {
        get => _entity.ProductId;
        private set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n);
    }

    public decimal Quantity
    {
        get => _entity.Quantity;
        set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
    }

    public decimal QuantityPerLayer
    {
        get => _entity.QuantityPerLayer;
        set => SetProperty(_entity.QuantityPerLayer, value, _entity, (u, n) => u.QuantityPerLayer = n);
    }

    public Guid? UOMId
    {
        get => _entity.UOMId;
        private set => SetProperty(_entity.UOMId, value, _entity, (u, n) => u.UOMId = n);
    }

    public Guid? SeparatorProductId
    {
        get => _entity.SeparatorProductId;
        private set => SetProperty(_entity.SeparatorProductId, value, _entity, (u, n) => u.SeparatorProductId = n);
    }

    public decimal SeparatorQuantityPerLayer
    {
        get => _entity.SeparatorQuantityPerLayer;
        set => SetProperty(_entity.SeparatorQuantityPerLayer, value, _entity, (u, n) => u.SeparatorQuantityPerLayer = n);
    }

    public Guid? SeparatorUOMId
    {
        get => _entity.SeparatorUOMId;
        private set => SetProperty(_entity.SeparatorUOMId, value, _entity, (u, n) => u.SeparatorUOMId = n);
    }

    public Product? Product
    {
        get => _entity.Product;
        set
        {
            SetProperty(_entity.Product, value, _entity, (u, n) => u.Product = n);
            // A product with Id X sets ProductId to X; null clears both.
            ProductId = value?.Id;
        }
    }

    public UOM? UOM
    {
        get => _entity.UOM;
        set
        {
            SetProperty(_entity.UOM, value, _entity, (u, n) => u.UOM = n);
            UOMId = value?.Id;
        }
    }

    public Product? SeparatorProduct
    {
        get => _entity.SeparatorProduct;
        set
        {
            SetProperty(_entity.SeparatorProduct, value, _entity, (u, n) => u.SeparatorProduct = n);
            // The separator has its own key pair, so setting it leaves Product and ProductId
            // untouched.
            SeparatorProductId = value?.Id;
        }
    }

    public UOM? SeparatorUOM
    {
        get => _entity.SeparatorUOM;
        set
        {
            SetProperty(_entity.SeparatorUOM, value, _entity, (u, n) => u.SeparatorUOM = n);
            SeparatorUOMId = value?.Id;
        }
    }
}
