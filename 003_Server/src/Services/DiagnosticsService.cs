/*
 * Writes diagnostics to standard output: a header line per performance trace followed by one line
 * per entry, and plain log messages with any exception text after them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Shared.Common.Diagnostics.PerfTrace;
using Shared.Common.Interfaces;

namespace Server.Services;
public class DiagnosticsService : IDiagnosticsService
{
    /// <summary>
    /// Marked async but awaits nothing, so all output is written synchronously before the task
    /// completes.
    /// </summary>
    public async Task LogPerfTraceAsync(PerfTraceResult perfTraceResult)
    {
        Console.WriteLine(
            $"[PerfTrace] {perfTraceResult.Name}  " +
            $"TraceId={perfTraceResult.TraceId}  " +
            $"Total={perfTraceResult.TotalMs:F2}ms");

        // Entries are printed by ascending elapsed time, each offset right-aligned in eight
        // characters with two decimals.
        foreach (var entry in perfTraceResult.Entries.OrderBy(e => e.ElapsedMs))
        {
            Console.Write($"  +{entry.ElapsedMs,8:F2}ms  {entry.Label}");

            // Tags are appended only when the collection is non-null and not empty.
            if(entry.Tags is { Count: > 0 })
            {
                Console.Write("  |  ");
                Console.Write(string.Join(", ", entry.Tags.Select(kv => kv.Key + "=" + kv.Value)));
            }

            Console.WriteLine();
        }
    }
    public Task LogAsync(Microsoft.Extensions.Logging.LogLevel logLevel, Exception exception, string message)
    {
        Console.WriteLine($"[{logLevel}] {message}");
        if (exception != null)
        {
            Console.WriteLine(exception);
        }
        return Task.CompletedTask;
    }
}
