using Shared.Common.Entities;

namespace Shared.Common.Models;
public partial class PackSpecModel : BaseEntityModel<PackSpec, PackSpecModel>
{
    private void RefreshStuff()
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
