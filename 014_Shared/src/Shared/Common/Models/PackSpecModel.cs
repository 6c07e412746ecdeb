/*
 * Wraps a PackSpec entity and its levels for binding, keeping each level's LevelNumber and
 * PreviousPackSpecLevel link in step with the level order. At construction the levels are read in
 * their stored Index order. Any later change to the collection first rewrites each Index to the
 * level's position, then renumbers and relinks the levels.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;
public partial class PackSpecModel : BaseEntityModel<PackSpec, PackSpecModel>, IFactory<PackSpec, PackSpecModel>
{
    public PackSpecModel() : this(new PackSpec())
    {
    }

    public PackSpecModel(PackSpec packSpec) : base(packSpec)
    {
        // A null level list is replaced with an empty one before syncing.
        packSpec.PackSpecLevels ??= [];
        SyncCollection(packSpec.PackSpecLevels, PackSpecLevels);
        // At construction the existing Index values decide the order; they are not rewritten here.
        RefreshLevelNumbersAndLinks();

        // Levels are numbered in collection order: adding, removing or moving one renumbers them.
        PackSpecLevels.CollectionChanged += (_, _) =>
        {
            for (var i = 0; i < PackSpecLevels.Count; i++)
            {
                PackSpecLevels[i].Index = i;
            }
            RefreshLevelNumbersAndLinks();
        };
    }

    public static PackSpecModel New(PackSpec e) => new(e);

    public System.Collections.ObjectModel.ObservableCollection<PackSpecLevelModel> PackSpecLevels { get; } = [];

    public Guid? Id => _entity.Id;

    public string Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }

    public Guid? HandlingUnitTypeId
    {
        get => _entity.HandlingUnitTypeId;
        private set => SetProperty(_entity.HandlingUnitTypeId, value, _entity, (u, n) => u.HandlingUnitTypeId = n);
    }

    public HandlingUnitType? HandlingUnitType
    {
        get => _entity.HandlingUnitType;
        set
        {
            SetProperty(_entity.HandlingUnitType, value, _entity, (u, n) => u.HandlingUnitType = n);
            HandlingUnitTypeId = value?.Id;
        }
    }

    /// <summary>
    /// Walks the levels by ascending Index. The first level gets LevelNumber 1 and no previous
    /// level; each later one gets the previous number plus 1 and a link to the one before. Example:
    /// Index values 0, 1, 2 give levels 1, 2, 3, with level 3 linked to level 2.
    /// </summary>
    private void RefreshLevelNumbersAndLinks()
    {
        var ordered = PackSpecLevels
            .OrderBy(pl => pl.Index)
            .ToList();

        PackSpecLevelModel? previous = null;
        foreach (var current in ordered)
        {
            if (previous == null)
            {
                current.LevelNumber = 1;
                current.PreviousPackSpecLevel = null;
            }
            else
            {
                current.LevelNumber = previous.LevelNumber + 1;
                current.PreviousPackSpecLevel = previous;
            }

            previous = current;
        }
    }
}
