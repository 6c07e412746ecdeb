/*
 * A keyed, named strategy that builds a trade lot code string from a TradeLotContext.
 */
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

public interface ITradeLotCodeAlgorithm
{
    string Key { get; }
    string Name { get; }

    Task<string> GenerateAsync(TradeLotContext context);
}
