using Shared.Common.Entities;

namespace Reporting.Display
{
    /// <summary>
    /// How the web client shows a report file: its name without the leading '_' of internal reports.
    /// </summary>
    public static class ReportFileDisplay
    {
        public static string GetDisplayName(ReportFile reportFile)
        {
            return (reportFile.Name ?? string.Empty).TrimStart('_');
        }
    }
}
