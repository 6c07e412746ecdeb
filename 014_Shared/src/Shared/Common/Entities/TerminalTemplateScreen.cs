/*
 * Links a template to a terminal screen and holds an integer SortOrder for ordering that screen
 * within the template.
 */
namespace Shared.Common.Entities;

public class TerminalTemplateScreen : BaseDbEntity
{
    public Guid? TerminalTemplateId { get; set; }
    public Guid? TerminalScreenId { get; set; }

    public int SortOrder { get; set; }

    public TerminalScreen TerminalScreen { get; set; }
}
