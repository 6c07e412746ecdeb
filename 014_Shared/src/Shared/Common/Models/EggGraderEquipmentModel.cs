/*
 * Exposes an EggGraderEquipment entity as a model whose properties pass reads and writes to the
 * entity through SetProperty. The grader link is set by assigning EggGrader, which copies the
 * grader's Id into EggGraderId. EggGraderTrack is a plain number stored as given.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>A piece of equipment on a grader track (e.g. a labeller) that consumes materials.</summary>
public class EggGraderEquipmentModel : BaseEntityModel<EggGraderEquipment, EggGraderEquipmentModel>, IFactory<EggGraderEquipment, EggGraderEquipmentModel>
{
    public EggGraderEquipmentModel() : this(new EggGraderEquipment())
    {
    }

    public EggGraderEquipmentModel(EggGraderEquipment eggGraderEquipment) : base(eggGraderEquipment)
    {
    }

    public static EggGraderEquipmentModel New(EggGraderEquipment e) => new(e);

    public Guid? Id => _entity.Id;

    public Guid? EggGraderId
    {
        get => _entity.EggGraderId;
        // Private, so EggGraderId only follows the EggGrader property.
        private set => SetProperty(_entity.EggGraderId, value, _entity, (u, n) => u.EggGraderId = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public int EggGraderTrack
    {
        get => _entity.EggGraderTrack;
        set => SetProperty(_entity.EggGraderTrack, value, _entity, (u, n) => u.EggGraderTrack = n);
    }

    public EggGrader? EggGrader
    {
        get => _entity.EggGrader;
        set
        {
            // Assigning null clears both the grader and EggGraderId.
            SetProperty(_entity.EggGrader, value, _entity, (u, n) => u.EggGrader = n);
            EggGraderId = value?.Id;
        }
    }
}
