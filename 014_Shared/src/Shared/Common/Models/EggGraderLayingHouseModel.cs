/*
 * Models the link between an egg grader and a location by wrapping an EggGraderLayingHouse entity.
 * Both sides are set by assigning the EggGrader and Location objects. Their setters copy each
 * object's Id into EggGraderId and LocationId, so each key stays in step with its navigation.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>A laying house (location) that feeds an egg grader.</summary>
public class EggGraderLayingHouseModel : BaseEntityModel<EggGraderLayingHouse, EggGraderLayingHouseModel>, IFactory<EggGraderLayingHouse, EggGraderLayingHouseModel>
{
    public EggGraderLayingHouseModel() : this(new EggGraderLayingHouse())
    {
    }

    public EggGraderLayingHouseModel(EggGraderLayingHouse eggGraderLayingHouse) : base(eggGraderLayingHouse)
    {
    }

    public static EggGraderLayingHouseModel New(EggGraderLayingHouse e) => new(e);

    public Guid? Id => _entity.Id;

    public Guid? EggGraderId
    {
        get => _entity.EggGraderId;
        private set => SetProperty(_entity.EggGraderId, value, _entity, (u, n) => u.EggGraderId = n);
    }

    public Guid? LocationId
    {
        get => _entity.LocationId;
        // Private like EggGraderId; only the Location setter changes it.
        private set => SetProperty(_entity.LocationId, value, _entity, (u, n) => u.LocationId = n);
    }

    public EggGrader? EggGrader
    {
        get => _entity.EggGrader;
        set
        {
            SetProperty(_entity.EggGrader, value, _entity, (u, n) => u.EggGrader = n);
            EggGraderId = value?.Id;
        }
    }

    public Location? Location
    {
        get => _entity.Location;
        set
        {
            // A Location whose Id is still null, such as one not yet saved, leaves LocationId
            // null.
            SetProperty(_entity.Location, value, _entity, (u, n) => u.Location = n);
            LocationId = value?.Id;
        }
    }
}
