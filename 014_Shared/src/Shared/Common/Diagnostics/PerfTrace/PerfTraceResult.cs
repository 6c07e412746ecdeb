using System.Diagnostics;
using PolyType;
using Shared.Common.Entities;

namespace Shared.Common.Diagnostics.PerfTrace;


[GenerateShape]
public partial class PerfTraceResult
{
    public Stopwatch? RoundTripStopWatch { get; set; }
    public Stopwatch? StopWatch { get; set; }
    public string? TraceCategory { get; set; }
    public string? TraceFocus { get; set; }
    public string? TraceOperation { get; set; }
    public PERF_TRACE_STATUS? TraceStatus { get; set; }
}
