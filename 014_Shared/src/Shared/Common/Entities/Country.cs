/*
 * A stored country: its name and two ISO code strings, Iso and Iso2.
 */
namespace Shared.Common.Entities;

public class Country : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public string Iso { get; set; } = string.Empty;
    public string Iso2 { get; set; } = string.Empty;
}
