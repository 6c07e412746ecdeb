/*
 * Declares an asynchronous listing of EggOrigin values, optionally narrowed by an EggOriginFilter.
 */
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IEggOriginService
{
    Task<List<EggOrigin>> GetAllAsync(EggOriginFilter? filter = null);
}
