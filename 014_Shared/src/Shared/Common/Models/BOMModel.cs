/*
 * Wraps a BOM entity and mirrors its line entities as BOMLineModel items in Lines, kept two-way.
 * Adding or removing a line model adds or removes its entity in the BOM's own list and marks the
 * BOM changed. Disposing the model unhooks that sync.
 */
using System.Collections.ObjectModel;
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class BOMModel : BaseEntityModel<BOM, BOMModel>, IFactory<BOM, BOMModel>
{
    public BOMModel() : this(new BOM())
    {
    }

    public BOMModel(BOM bom) : base(bom)
    {
        // Gives the entity a real list before syncing, because the sync enumerates the source and
        // later adds to it. Filling Lines here doesn't mark the BOM changed, since the collection
        // handler is hooked only after the fill.
        bom.Lines ??= [];
        SyncCollection(bom.Lines, Lines);
    }

    public ObservableCollection<BOMLineModel> Lines { get; } = [];

    public static BOMModel New(BOM e) => new(e);

    public Guid? Id => _entity.Id;

    /// <summary>
    /// No range is checked: zero or negative quantities reach the entity as given.
    /// </summary>
    public int BaseQuantity
    {
        get => _entity.BaseQuantity;
        set => SetProperty(_entity.BaseQuantity, value, _entity, (u, n) => u.BaseQuantity = n);
    }

    public int FreshEggQuantity
    {
        get => _entity.FreshEggQuantity;
        set => SetProperty(_entity.FreshEggQuantity, value, _entity, (u, n) => u.FreshEggQuantity = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    public Guid ProductId
    {
        get => _entity.ProductId;
        set => SetProperty(_entity.ProductId, value, _entity, (u, n) => u.ProductId = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public string JalmeRelPackagingTemplateCode
    {
        get => _entity.JalmeRelPackagingTemplateCode;
        set => SetProperty(_entity.JalmeRelPackagingTemplateCode, value, _entity, (u, n) => u.JalmeRelPackagingTemplateCode = n);
    }

    public bool JalmeRelUseAltPackingCenterCode
    {
        get => _entity.JalmeRelUseAltPackingCenterCode;
        set => SetProperty(_entity.JalmeRelUseAltPackingCenterCode, value, _entity, (u, n) => u.JalmeRelUseAltPackingCenterCode = n);
    }

    /// <summary>The product the BOM belongs to, as the screen that lists BOMs of several products shows it.</summary>
    public ProductModel? Product { get; set; }
}
