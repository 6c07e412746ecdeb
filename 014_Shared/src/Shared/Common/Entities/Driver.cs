/*
 * A driver record with a code, name and active flag, optionally tied to one employee and one
 * vehicle by nullable ids.
 */
namespace Shared.Common.Entities;

public class Driver : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public bool IsActive { get; set; }
    public Guid? EmployeeId { get; set; }
    public Guid? VehicleId { get; set; }

    public Employee? Employee { get; set; }
    public Vehicle? Vehicle { get; set; }
}
