/*
 * Pairs a production run supply with the sets of track and lane numbers tied to it, and exposes
 * the supply's egg production system and lay date directly.
 */
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.Common.Util;
using System.Collections.Immutable;

namespace Shared.Common.ValueObjects;

public sealed record SupplyChannel
{
    public SupplyChannel(ProductionRunSupplyModel productionRunSupply, IReadOnlySet<int> tracks, IReadOnlySet<int> lanes)
    {
        ProductionRunSupply = productionRunSupply;
        Tracks = tracks;
        Lanes = lanes;
    }

    public IReadOnlySet<int> Tracks { get; }

    public ProductionRunSupplyModel ProductionRunSupply { get; }

    public IReadOnlySet<int> Lanes { get; }

    public EggProductionSystem EggProductionSystem => ProductionRunSupply.EggProductionSystem;

    /// <summary>
    /// Requires the supply to carry a lay date, because a null one makes this getter throw
    /// InvalidOperationException.
    /// </summary>
    public DateTime LayDate => ProductionRunSupply.LayDate!.Value;
}
