/*
 * Stores one permission granted to a role, keeping both the role's id and the role itself.
 */
using Shared.Common.ValueObjects;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;
public class RolePermission : BaseDbEntity
{
    public Guid RoleId { get; set; }
    public Role Role { get; set; }
    public Permission Permission { get; set; }
}
