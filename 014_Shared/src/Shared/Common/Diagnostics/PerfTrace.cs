using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;

namespace Shared.Common.Diagnostics;

/// <summary>
/// Provides methods for performance tracing and measuring execution time.
/// </summary>
public static class PerfTrace
{
    public record PerfTraceResult
    {
        public string CorrelationId { get; init; } = string.Empty;
        public long ElapsedMilliseconds { get; init; }
    }
}
