/*
 * Allocates long sequence numbers: lots by production date, SSCCs by GS1 prefix and extension
 * digit, and LPNs by series, location and date.
 */
using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

public interface ISequenceCounterService
{
    Task<long> AllocateNextLotNumberAsync(DateTime productionDate);
    Task<long> AllocateNextSsccNumberAsync(string gs1CompanyPrefix, int extensionDigit);
    Task<long> AllocateNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date);
}
