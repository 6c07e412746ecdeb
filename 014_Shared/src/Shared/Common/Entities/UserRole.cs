/*
 * Join entity that links one User to one Role through non-nullable ids.
 */
namespace Shared.Common.Entities;

public class UserRole : BaseDbEntity
{
    public Guid UserId { get; set; }
    public Guid RoleId { get; set; }

	public User? User { get; set; }
    public Role? Role { get; set; }
}
