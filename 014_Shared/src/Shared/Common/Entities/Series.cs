/*
 * Extends BaseDbEntity with a code, a name and an active flag.
 */
using Shared.Common.Entities;

namespace Shared.Common.Entities;

public class Series : BaseDbEntity
{
    public string Code { get; set; }
    public string Name { get; set; }
    public bool IsActive { get; set; }
}
