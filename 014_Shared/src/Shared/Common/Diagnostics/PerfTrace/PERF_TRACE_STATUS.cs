namespace Shared.Common.Diagnostics.PerfTrace;

/// <summary>
/// State of a traced operation (<see cref="PerfTraceResult.TraceStatus"/>).
/// </summary>
public enum PERF_TRACE_STATUS
{
    Running,
    Finished
}
