/*
 * Carries one progress update: percentage, message, indeterminate flag, and optional step position
 * and total.
 */
namespace Shared.Common.Common;

public class ProgressReport
{
    public int Percentage { get; set; }
    public string Message { get; set; } = string.Empty;
    public bool IsIndeterminate { get; set; }
    public int? CurrentStep { get; set; }
    public int? TotalSteps { get; set; }
}
