namespace Shared.Common.Entities;

/// <summary>
/// A terminal's time-limited lock on a document while it is being edited.
/// </summary>
public sealed class DocumentLease
{
    public required Guid DocumentId { get; init; }
    public required string SessionId { get; init; }
    public required Guid TerminalId { get; init; }
    public required DateTimeOffset ExpiresAt { get; init; }
}
