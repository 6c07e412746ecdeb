/*
 * Makes a UOM entity editable: each scalar field is read from the entity and written back through
 * SetProperty. The BaseUom and Category reference setters also keep their matching id fields in
 * step. Both the id properties and the reference properties have setters, so callers can change
 * either side.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class UOMModel(UOM uom) : BaseEntityModel<UOM, UOMModel>(uom), IFactory<UOM, UOMModel>
{
    public UOMModel() : this(new UOM())
    {

    }
    public static UOMModel New(UOM e) => new(e);
    public Guid? Id => _entity.Id;
    public UomType UomType
    {
        get => _entity.UomType;
        set => SetProperty(_entity.UomType, value, _entity, (u, n) => u.UomType = n);
    }
    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public string Abbreviation
    {
        get => _entity.Abbreviation;
        set => SetProperty(_entity.Abbreviation, value, _entity, (u, n) => u.Abbreviation = n);
    }

    /// <summary>
    /// Writing the id alone leaves BaseUom as it was; assign BaseUom instead when the reference and
    /// the id must agree.
    /// </summary>
    public Guid? BaseUomId
    {
        get => _entity.BaseUomId;
        set => SetProperty(_entity.BaseUomId, value, _entity, (u, n) => u.BaseUomId = n);
    }

    public Guid? CategoryId
    {
        get => _entity.CategoryId;
        set => SetProperty(_entity.CategoryId, value, _entity, (u, n) => u.CategoryId = n);
    }


    /// <summary>
    /// Stored as given; this model applies no range or sign check before writing it to the entity.
    /// </summary>
    public decimal Factor
    {
        get => _entity.Factor;
        set => SetProperty(_entity.Factor, value, _entity, (u, n) => u.Factor = n);
    }

    public bool IsReferenceUnit
    {
        get => _entity.IsReferenceUnit;
        set => SetProperty(_entity.IsReferenceUnit, value, _entity, (u, n) => u.IsReferenceUnit = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    public bool IsSystemBaseUnit
    {
        get => _entity.IsSystemBaseUnit;
        set => SetProperty(_entity.IsSystemBaseUnit, value, _entity, (u, n) => u.IsSystemBaseUnit = n);
    }

    public UOM? BaseUom
    {
        get => _entity.BaseUom;
        set
        {
            // The reference goes first, then BaseUomId is set from value?.Id: a unit with Id X
            // stores X, and null stores null.
            SetProperty(_entity.BaseUom, value, _entity, (u, n) => u.BaseUom = n);
            SetProperty(_entity.BaseUomId, value?.Id, _entity, (u, n) => u.BaseUomId = n, nameof(BaseUom));

        }
    }

    public UOMCategory? Category
    {
        get => _entity.Category;
        set
        {
            // This uses the same pairing as BaseUom: the category is set, then CategoryId becomes
            // its Id or null. Setting CategoryId on its own does not touch Category.
            SetProperty(_entity.Category, value, _entity, (u, n) => u.Category = n);
            SetProperty(_entity.CategoryId, value?.Id, _entity, (u, n) => u.CategoryId = n, nameof(Category));
        }
    }


}
