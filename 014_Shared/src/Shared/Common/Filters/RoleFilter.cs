namespace Shared.Common.Filters;

public class RoleFilter
{
    public bool? IsActive { get; set; }
}
