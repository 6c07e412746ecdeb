using Shared.Common.Entities;

namespace Shared.Events.Events;

/// <summary>
/// Something happened to one <typeparamref name="TEntity"/>. Handlers registered for this type
/// receive the created, updated and deleted events of that entity type.
/// </summary>
public abstract class EntityChangedEvent<TEntity, TKey>
{
    protected EntityChangedEvent(TKey entityId)
    {
        EntityId = entityId;
    }

    public TKey EntityId { get; }
}

public class EntityCreatedEvent<TEntity, TKey>(TKey entityId) : EntityChangedEvent<TEntity, TKey>(entityId);

public class EntityUpdatedEvent<TEntity, TKey>(TKey entityId) : EntityChangedEvent<TEntity, TKey>(entityId);

public class EntityDeletedEvent<TEntity, TKey>(TKey entityId) : EntityChangedEvent<TEntity, TKey>(entityId);

/// <summary>
/// Many <typeparamref name="TEntity"/> rows changed at once (save many, import).
/// </summary>
public class EntitiesChangedEvent<TEntity, TKey>
{
    public EntitiesChangedEvent(IEnumerable<TKey> createdIds, IEnumerable<TKey> updatedIds, IEnumerable<TKey> deletedIds)
    {
        CreatedIds = [.. createdIds];
        UpdatedIds = [.. updatedIds];
        DeletedIds = [.. deletedIds];
    }

    public List<TKey> CreatedIds { get; }
    public List<TKey> UpdatedIds { get; }
    public List<TKey> DeletedIds { get; }
}

/// <summary>
/// A document lease was taken, renewed or released; the lease travels with the event.
/// </summary>
public abstract class DocumentLeaseEvent(DocumentLease documentLease)
{
    public DocumentLease DocumentLease { get; } = documentLease;
}

public class DocumentLeaseCreatedEvent(DocumentLease documentLease) : DocumentLeaseEvent(documentLease);

public class DocumentLeaseUpdatedEvent(DocumentLease documentLease) : DocumentLeaseEvent(documentLease);

public class DocumentLeaseDeletedEvent(DocumentLease documentLease) : DocumentLeaseEvent(documentLease);

/// <summary>
/// A terminal connected to or disconnected from the server.
/// </summary>
public class TerminalConnectedEvent(Terminal terminal)
{
    public Terminal Terminal { get; } = terminal;
}

public class TerminalDisconnectedEvent(Terminal terminal)
{
    public Terminal Terminal { get; } = terminal;
}
