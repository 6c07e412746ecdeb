/*
 * Closed set of low-stock states, each pairing a LowStockStatusCode with a display name; other
 * code stores the code and calls FromCode to get the shared instance, whose ToString gives the
 * name.
 */
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

/// <summary>
/// Stock against the configured minimum.
/// </summary>
public sealed record LowStockStatus
{
    public static readonly LowStockStatus OutOfStock = new(LowStockStatusCode.OutOfStock, "Sem Stock");
    public static readonly LowStockStatus Low = new(LowStockStatusCode.Low, "Stock Baixo");
    public static readonly LowStockStatus Normal = new(LowStockStatusCode.Normal, "Normal");

    /// <summary>
    /// Built from the three fields above; static initializers run in text order, so moving this
    /// line above them would fill the list with nulls.
    /// </summary>
    private static readonly List<LowStockStatus> _all = [OutOfStock, Low, Normal];

    public LowStockStatusCode Code { get; }
    public string Name { get; }

    private LowStockStatus(LowStockStatusCode code, string name)
    {
        Code = code;
        Name = name;
    }

    public static List<LowStockStatus> List() => _all;

    /// <summary>
    /// Throws ArgumentException when no instance has the code; never returns null.
    /// </summary>
    public static LowStockStatus FromCode(LowStockStatusCode code)
        => _all.FirstOrDefault(x => x.Code == code) ?? throw new ArgumentException($"Invalid code: {code}");

    public override string ToString() => Name;
}
