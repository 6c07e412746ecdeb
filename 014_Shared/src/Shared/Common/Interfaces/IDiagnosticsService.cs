using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Common.Diagnostics.PerfTrace;

namespace Shared.Common.Interfaces;

/// <summary>
/// Diagnostics sent by the clients: performance traces and log lines.
/// </summary>
public interface IDiagnosticsService
{
    Task LogPerfTraceAsync(PerfTraceResult perfTrace);

    Task LogAsync(Microsoft.Extensions.Logging.LogLevel logLevel, Exception exception, string message);
}
