using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class User : BaseDbEntity
{

	public string Username { get; set; } = string.Empty;
	public string Name { get; set; } = string.Empty;
	public string Email { get; set; } = string.Empty;
	public string Password { get; set; } = string.Empty;

	public string PinCode { get; set; } = string.Empty;
	public bool IsActive { get; set; }
	public bool IsSuperAdmin { get; set; }
	public bool IsSystemUser { get; set; }

	/// <summary>
	/// Roles is null when UserRoles is null. Links whose Role is null are skipped.
	/// </summary>
	public List<UserRole>? UserRoles { get; set; }
	
	#region Extra

	/// <summary>
	/// Each of these properties builds a new list on every read. ActiveRoles is never null. For a
	/// super-admin, Permissions ignores roles entirely. Otherwise, a permission granted by two
	/// roles appears once, keeping the first seen by Code.
	/// </summary>
	[NotMapped]
	public List<Role>? Roles => UserRoles?
		.Where(rp => rp.Role != null)
		.Select(rp => rp.Role!)
		.ToList();

	/// <summary>Returns only the roles that are currently active.</summary>
	[NotMapped]
	public List<Role> ActiveRoles => Roles?.Where(r => r.IsActive).ToList() ?? [];

	/// <summary>Comma-separated names of active roles, suitable for display.</summary>
	[NotMapped]
	public string ActiveRolesStr =>
		string.Join(", ", ActiveRoles.Select(l => l.Name));

	/// <summary>
	/// All permissions available to this user across every active role.
	/// Super-admins receive every permission in the system.
	/// Inactive roles are excluded, so deactivating a role removes its
	/// permissions from all users who held it.
	/// </summary>
	[NotMapped]
	public List<Shared.Common.ValueObjects.Permission> Permissions =>
		IsSuperAdmin
			? Shared.Common.ValueObjects.Permission.List()
			: ActiveRoles
				.SelectMany(r => r.Permissions ?? [])
				.DistinctBy(p => p.Code)
				.ToList();
	#endregion
}
