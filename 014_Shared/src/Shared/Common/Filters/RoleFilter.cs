/*
 * Role filter criteria that add an optional active flag to the base entity filter.
 */
namespace Shared.Common.Filters;

public class RoleFilter : BaseEntityFilter
{
    public bool? IsActive { get; set; }
}
