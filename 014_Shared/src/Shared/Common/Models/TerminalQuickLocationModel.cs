/*
 * Wraps a TerminalQuickLocation entity for binding: the ids are read straight from the entity, and
 * only SortOrder and the Location reference are written, each through SetProperty on the entity.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class TerminalQuickLocationModel(TerminalQuickLocation terminalQuickLocation) : BaseEntityModel<TerminalQuickLocation>(terminalQuickLocation)
{
    public TerminalQuickLocationModel() : this(new TerminalQuickLocation())
    {

    }
    public Guid? Id => _entity.Id;
    public Guid? TerminalId => _entity.TerminalId;
    public Guid? LocationId => _entity.LocationId;
    public int SortOrder
    {
        get => _entity.SortOrder;
        set => SetProperty(_entity.SortOrder, value, _entity, (u, n) => u.SortOrder = n);
    }
    public Location? Location
    {
        get => _entity.Location;
        set
        {
            // The reference is set first, then LocationId follows it, so a Location with Id X
            // stores X and assigning null clears both.
            SetProperty(_entity.Location, value, _entity, (u, n) => u.Location = n);
            SetProperty(_entity.LocationId, value?.Id, _entity, (u, n) => u.LocationId = n, nameof(Location));
        }
    }
}
