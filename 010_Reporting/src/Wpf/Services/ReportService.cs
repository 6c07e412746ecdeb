/*
 * Exposes the report engine warm-up: Warmup only forwards to the injected manager's Init, which
 * runs before the first print.
 */
using Reporting.Interfaces;

namespace Reporting.Wpf.Services
{
    public class ReportService : IReportService
    {
        private readonly IReportManager _reportManager;

        public ReportService(IReportManager reportManager)
        {
            _reportManager = reportManager;
        }

        public void Warmup()
        {
            _reportManager.Init();
        }
    }
}
