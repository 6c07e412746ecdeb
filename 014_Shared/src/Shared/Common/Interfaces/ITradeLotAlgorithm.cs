/*
 * Exposes a settable Lot as the output of a trade lot algorithm.
 */
using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

public interface ITradeLotAlgorithm
{
    Lot OutputLot { get; set; }
}
