/*
 * Named template that groups terminal screens through TerminalTemplateScreen rows.
 */
namespace Shared.Common.Entities;

public class TerminalTemplate : BaseDbEntity
{
    public List<TerminalTemplateScreen> TerminalTemplateScreens { get; set; }

    public string Name { get; set; } = string.Empty;
}
