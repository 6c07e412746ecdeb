/*
 * A unit of asynchronous work that reports ProgressReport values and states whether it accepts
 * cancellation.
 */
using Shared.Common.Common;

namespace Shared.Common.Interfaces;

public interface IProgressTask
{
    bool SupportsCancellation { get; }

    Task ExecuteAsync(IProgress<ProgressReport> progress, CancellationToken cancellationToken);
}
