using System.Diagnostics;
using Shared.Common.Diagnostics.PerfTrace;

// In Shared.Common (not Shared.Common.Diagnostics): that namespace holds the namespace
// Shared.Common.Diagnostics.PerfTrace (PerfTraceResult, Entry), which a class of the same name would clash with.
namespace Shared.Common;

/// <summary>
/// Light-weight, allocation-friendly step-timer for hot paths. Designed to be
/// cheap enough to leave enabled in Release builds: each <see cref="Mark(string)"/>
/// call only appends to a small list, and the result is materialised exactly
/// once when the trace is finished.
/// </summary>
public sealed class PerfTrace
{
    private readonly Stopwatch _sw = Stopwatch.StartNew();
    private readonly List<Entry> _entries = new(32);

    public string TraceId { get; } = Guid.NewGuid().ToString("N");
    public string Name { get; }

    public PerfTrace(string name, params (string key, string value)[] tags)
    {
        Name = name;
        Mark("start", tags);
    }

    public void Mark(string label, params (string key, string value)[] tags)
    {
        _entries.Add(new Entry
        {
            ElapsedMs = _sw.Elapsed.TotalMilliseconds,
            Label = label,
            Tags = tags is { Length: > 0 }
                ? tags.ToDictionary(x => x.key, x => x.value)
                : null,
        });
    }

    public PerfTraceResult Finish(params (string key, string value)[] tags)
    {
        Mark("end", tags);
        _sw.Stop();
        return new PerfTraceResult
        {
            TraceId = TraceId,
            Name = Name,
            TotalMs = _sw.Elapsed.TotalMilliseconds,
            Entries = _entries,
        };
    }
}
