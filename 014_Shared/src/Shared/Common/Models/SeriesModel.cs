/*
 * Wraps a Series entity for editing its code, name and active flag, reading each value from the
 * entity and writing changes onto it; GetSeries hands back the wrapped entity itself.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class SeriesModel : BaseEntityModel<Series, SeriesModel>, IFactory<Series, SeriesModel>
{
    /// <summary>
    /// Wraps a new empty Series, for a series not yet stored.
    /// </summary>
    public SeriesModel() : this(new Series())
    {
    }

    public SeriesModel(Series series) : base(series)
    {
    }

    public static SeriesModel New(Series e) => new(e);

    /// <summary>The wrapped series (same as GetEntity).</summary>
    public Series GetSeries() => GetEntity();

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

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }
}
