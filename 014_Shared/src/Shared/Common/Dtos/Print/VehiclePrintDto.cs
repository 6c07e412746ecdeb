/*
 * Holds a vehicle's model and license plate; both must be set when the object is created.
 */
namespace Shared.Common.Dtos.Print;

public class VehiclePrintDto
{
    public required string Model { get; set; }
    public required string LicensePlate { get; set; }
}
