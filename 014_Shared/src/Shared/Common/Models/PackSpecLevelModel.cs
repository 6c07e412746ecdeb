using Shared.Common.Entities;

namespace Shared.Common.Models;

/// <summary>One level of a pack specification (level 1 is the innermost).</summary>
public class PackSpecLevelModel : BaseEntityModel<PackSpecLevel, PackSpecLevelModel>, IFactory<PackSpecLevel, PackSpecLevelModel>
{
    public PackSpecLevelModel() : this(new PackSpecLevel())
    {
    }

    public PackSpecLevelModel(PackSpecLevel packSpecLevel) : base(packSpecLevel)
    {
        _index = packSpecLevel.LevelNumber;
    }

    public static PackSpecLevelModel New(PackSpecLevel e) => new(e);

    public Guid? Id => _entity.Id;

    public Guid? PackSpecId
    {
        get => _entity.PackSpecId;
        private set => SetProperty(_entity.PackSpecId, value, _entity, (u, n) => u.PackSpecId = n);
    }

    public int LevelNumber
    {
        get => _entity.LevelNumber;
        set => SetProperty(_entity.LevelNumber, value, _entity, (u, n) => u.LevelNumber = n);
    }

    public PackSpec? PackSpec
    {
        get => _entity.PackSpec;
        set
        {
            SetProperty(_entity.PackSpec, value, _entity, (u, n) => u.PackSpec = n);
            PackSpecId = value?.Id;
        }
    }

    private int _index;
    /// <summary>Position of the level within its pack specification (the order levels are numbered in).</summary>
    public int Index
    {
        get => _index;
        set => SetProperty(ref _index, value);
    }

    private PackSpecLevelModel? _previousPackSpecLevel;
    /// <summary>The level below this one, null for level 1.</summary>
    public PackSpecLevelModel? PreviousPackSpecLevel
    {
        get => _previousPackSpecLevel;
        set => SetProperty(ref _previousPackSpecLevel, value);
    }
}
