namespace Shared.Common.Dtos.Print;

/// <summary>
/// A location with its address; Parent is the enclosing location, or null at the top.
/// </summary>
public class LocationPrintDto
{
    public required string Name { get; set; }
    public required AddressPrintDto Address { get; set; }
    public LocationPrintDto? Parent { get; set; }
}
