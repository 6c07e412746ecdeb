/*
 * Holds a UOMCategory entity, reading its Id and sending Name edits through SetProperty on the
 * entity.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class UOMCategoryModel(UOMCategory uomCategory) : BaseEntityModel<UOMCategory, UOMCategoryModel>(uomCategory), IFactory<UOMCategory, UOMCategoryModel>
{
    public UOMCategoryModel() : this(new UOMCategory())
    {
    }

    /// <summary>
    /// Static factory for IFactory, wrapping the given entity as is.
    /// </summary>
    public static UOMCategoryModel New(UOMCategory e) => new(e);
    public Guid? Id => _entity.Id;
    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }
}
