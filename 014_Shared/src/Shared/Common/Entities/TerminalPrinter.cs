/*
 * Named printer attached to a terminal through TerminalId.
 */
namespace Shared.Common.Entities;

public class TerminalPrinter : BaseDbEntity
{
    public Guid? TerminalId { get; set; }

    public Terminal Terminal { get; set; }

    public string Name { get; set; } = string.Empty;
}
