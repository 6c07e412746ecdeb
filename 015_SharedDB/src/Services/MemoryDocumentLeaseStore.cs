using System.Collections.Concurrent;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// The server's document leases, kept in memory (registered as a singleton): one terminal at a
/// time holds a document for editing until its lease expires, is released or is taken over.
/// </summary>
public class MemoryDocumentLeaseStore : IDocumentLeaseStore
{
    private readonly ConcurrentDictionary<Guid, DocumentLease> _leases = new();
    private readonly object _gate = new();

    public Task<List<DocumentLease>> GetActiveAsync()
    {
        lock (_gate)
        {
            RemoveExpired();
            return Task.FromResult(_leases.Values.ToList());
        }
    }

    public Task<DocumentLease?> FindByDocumentIdAsync(Guid documentId)
    {
        lock (_gate)
        {
            return Task.FromResult(GetActive(documentId));
        }
    }

    /// <summary>
    /// Gives the document to the terminal unless another terminal holds an active lease on it
    /// (then null). The terminal that already holds it gets its lease extended.
    /// </summary>
    public Task<DocumentLease?> AcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
    {
        lock (_gate)
        {
            var current = GetActive(documentId);
            if (current != null && current.TerminalId != terminalId)
            {
                return Task.FromResult<DocumentLease?>(null);
            }

            var lease = NewLease(documentId, terminalId, ttl, current?.SessionId);
            _leases[documentId] = lease;
            return Task.FromResult<DocumentLease?>(lease);
        }
    }

    /// <summary>
    /// Extends the lease while it is still the one held (same session); else null.
    /// </summary>
    public Task<DocumentLease?> RenewAsync(DocumentLease documentLease, TimeSpan ttl)
    {
        lock (_gate)
        {
            var current = GetActive(documentLease.DocumentId);
            if (current == null || current.SessionId != documentLease.SessionId)
            {
                return Task.FromResult<DocumentLease?>(null);
            }

            var lease = NewLease(current.DocumentId, current.TerminalId, ttl, current.SessionId);
            _leases[current.DocumentId] = lease;
            return Task.FromResult<DocumentLease?>(lease);
        }
    }

    /// <summary>
    /// Ends the lease if it is still the one held (same session).
    /// </summary>
    public Task<bool> ReleaseAsync(DocumentLease documentLease)
    {
        lock (_gate)
        {
            if (_leases.TryGetValue(documentLease.DocumentId, out var current) && current.SessionId == documentLease.SessionId)
            {
                return Task.FromResult(_leases.TryRemove(documentLease.DocumentId, out _));
            }
            return Task.FromResult(false);
        }
    }

    /// <summary>
    /// Takes the document over whoever holds it.
    /// </summary>
    public Task<DocumentLease?> ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
    {
        lock (_gate)
        {
            var lease = NewLease(documentId, terminalId, ttl, null);
            _leases[documentId] = lease;
            return Task.FromResult<DocumentLease?>(lease);
        }
    }

    private DocumentLease? GetActive(Guid documentId)
    {
        if (_leases.TryGetValue(documentId, out var lease))
        {
            if (lease.ExpiresAt > DateTimeOffset.UtcNow)
            {
                return lease;
            }
            _leases.TryRemove(documentId, out _);
        }
        return null;
    }

    private void RemoveExpired()
    {
        var now = DateTimeOffset.UtcNow;
        foreach (var lease in _leases.Values.Where(l => l.ExpiresAt <= now).ToList())
        {
            _leases.TryRemove(lease.DocumentId, out _);
        }
    }

    private static DocumentLease NewLease(Guid documentId, Guid terminalId, TimeSpan ttl, string? sessionId) => new()
    {
        DocumentId = documentId,
        TerminalId = terminalId,
        SessionId = sessionId ?? Guid.NewGuid().ToString("N"),
        ExpiresAt = DateTimeOffset.UtcNow.Add(ttl)
    };
}
