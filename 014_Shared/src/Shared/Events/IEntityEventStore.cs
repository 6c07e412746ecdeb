namespace Shared.Events.Interfaces;

/// <summary>
/// In-process publish/subscribe for entity events: services raise an event after a change,
/// view models register handlers to refresh. A handler registered for a base event type also
/// receives the derived events (EntityChangedEvent receives created, updated and deleted).
/// </summary>
public interface IEntityEventStore
{
    /// <summary>Registers a handler; disposing the result removes it.</summary>
    IDisposable RegisterHandler<TEvent>(Action<TEvent> handler);

    /// <summary>Registers an asynchronous handler; disposing the result removes it.</summary>
    IDisposable RegisterHandler<TEvent>(Func<TEvent, Task> handler);

    /// <summary>Calls every handler registered for the event's type or one of its base types.</summary>
    Task Raise<TEvent>(TEvent evt);
}
