/*
 * An employee with code, name, work email and job title, an active flag, and an optional link to a
 * user account through UserId.
 */
namespace Shared.Common.Entities;

public class Employee : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string WorkEmail { get; set; } = string.Empty;
    public string JobTitle { get; set; } = string.Empty;
    public bool IsActive { get; set; }
    public Guid? UserId { get; set; }

    public User? User { get; set; }
}
