/*
 * Terminal filter criteria: id and terminal type inclusion and exclusion, plus nullable active and
 * main production terminal flags.
 */
namespace Shared.Common.Filters;

public class TerminalFilter : BaseEntityFilter
{
    public List<Guid>? Ids { get; set; }
    public Guid? TerminalTypeId { get; set; }
    public List<Guid>? ExcludedIds { get; set; }
    public List<Guid>? ExcludedTerminalTypeIds { get; set; }
    public bool? IsActive { get; set; }
    public bool? IsMainProductionTerminal { get; set; }
}
