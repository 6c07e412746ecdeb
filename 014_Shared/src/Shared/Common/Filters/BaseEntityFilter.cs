/*
 * Empty base class through which the entity filters implement IEntityFilter, adding no criteria.
 */
namespace Shared.Common.Filters;

public class BaseEntityFilter : IEntityFilter
{
}
