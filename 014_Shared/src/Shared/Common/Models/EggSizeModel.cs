/*
 * Wraps an EggSize entity so its code, name and weight bounds can be edited, with each write going
 * to the entity through SetProperty.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class EggSizeModel : BaseEntityModel<EggSize, EggSizeModel>, IFactory<EggSize, EggSizeModel>
{
    public EggSizeModel() : this(new EggSize())
    {
    }

    public EggSizeModel(EggSize eggSize) : base(eggSize)
    {
    }

    public static EggSizeModel New(EggSize e) => new(e);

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

    public decimal MinWeight
    {
        get => _entity.MinWeight;
        // Each bound is stored as given. Neither setter compares it with the other, so a MinWeight
        // above MaxWeight is not rejected here.
        set => SetProperty(_entity.MinWeight, value, _entity, (u, n) => u.MinWeight = n);
    }

    public decimal MaxWeight
    {
        get => _entity.MaxWeight;
        set => SetProperty(_entity.MaxWeight, value, _entity, (u, n) => u.MaxWeight = n);
    }
}
