/*
 * Carries one performance trace's result: an id, a name, a total in milliseconds and a list of
 * timed steps, each with a label, elapsed milliseconds and optional string tags.
 * IApiHub.Diagnostics_LogPerfTraceAsync takes it as its argument.
 */
using System.Diagnostics;
using PolyType;
using Shared.Common.Entities;

namespace Shared.Common.Diagnostics.PerfTrace;


[GenerateShape]
public partial class PerfTraceResult
{
    public string TraceId { get; set; } = "";
    public string Name { get; set; } = "";
    public double TotalMs { get; set; }
    /// <summary>
    /// Starts as an empty list, so steps can be appended without a null check.
    /// </summary>
    public List<Entry> Entries { get; set; } = [];
    public Stopwatch? RoundTripStopWatch { get; set; }
    public Stopwatch? StopWatch { get; set; }
    public string? TraceCategory { get; set; }
    public string? TraceFocus { get; set; }
    public string? TraceOperation { get; set; }
    public PERF_TRACE_STATUS? TraceStatus { get; set; }
}

/// <summary>
/// One timed step of a <see cref="Shared.Common.PerfTrace"/>.
/// </summary>
public sealed class Entry
{
    public string Label { get; set; } = "";
    public double ElapsedMs { get; set; }
    public Dictionary<string, string>? Tags { get; set; }
}
