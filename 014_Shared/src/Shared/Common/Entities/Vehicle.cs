/*
 * Vehicle record with licence plate, model, colour, seat and door counts and an active flag.
 * RegistrationDate and ModelYear are nullable, and ModelYear is kept as a full DateTime.
 */
namespace Shared.Common.Entities;

public class Vehicle : BaseDbEntity
{
    public string LicensePlate { get; set; } = string.Empty;
    public string Model { get; set; } = string.Empty;
    public string Color { get; set; } = string.Empty;
    public DateTime? RegistrationDate { get; set; }
    public DateTime? ModelYear { get; set; }
    public int NumberOfSeats { get; set; }
    public int NumberOfDoors { get; set; }
    public bool IsActive { get; set; }
}
