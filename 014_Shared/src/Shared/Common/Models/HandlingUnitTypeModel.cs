/*
 * Wraps a HandlingUnitType entity so its code and name can be edited, with each write going to the
 * entity through SetProperty, and supplies the static New factory that IFactory requires.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class HandlingUnitTypeModel : BaseEntityModel<HandlingUnitType, HandlingUnitTypeModel>, IFactory<HandlingUnitType, HandlingUnitTypeModel>
{
    public HandlingUnitTypeModel() : this(new HandlingUnitType())
    {
    }

    public HandlingUnitTypeModel(HandlingUnitType handlingUnitType) : base(handlingUnitType)
    {
    }

    public static HandlingUnitTypeModel New(HandlingUnitType e) => new(e);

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
}
