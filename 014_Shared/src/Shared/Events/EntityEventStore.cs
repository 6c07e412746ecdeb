/*
 * Keeps handler registrations in a locked list: RegisterHandler wraps each handler as an async
 * delegate taking an object and returns a Registration whose Dispose removes it, and Raise picks
 * every registration whose event type the raised object's runtime type can be assigned to.
 */
using Microsoft.Extensions.Logging;
using Shared.Events.Interfaces;

namespace Shared.Events.Services;

/// <summary>
/// <see cref="IEntityEventStore"/> kept in memory. Handlers run one after another in the order they
/// were registered; a failing handler is logged and does not stop the others.
/// </summary>
public class EntityEventStore : IEntityEventStore
{
    private readonly object _lock = new();
    private readonly List<Registration> _registrations = [];
    private readonly ILogger<EntityEventStore>? _logger;

    /// <summary>
    /// Without a logger, handler exceptions are caught and dropped with no record.
    /// </summary>
    public EntityEventStore()
    {
    }

    public EntityEventStore(ILogger<EntityEventStore> logger)
    {
        _logger = logger;
    }

    public IDisposable RegisterHandler<TEvent>(Action<TEvent> handler)
        => Add(typeof(TEvent), evt =>
        {
            handler((TEvent)evt);
            return Task.CompletedTask;
        });

    public IDisposable RegisterHandler<TEvent>(Func<TEvent, Task> handler)
        => Add(typeof(TEvent), evt => handler((TEvent)evt));

    public async Task Raise<TEvent>(TEvent evt)
    {
        if (evt is null) return;

        Type eventType = evt.GetType();
        List<Registration> matching;
        lock (_lock)
        {
            // Matches are copied under the lock, so handlers may register or dispose during Raise;
            // such a change does not affect the event being delivered.
            matching = _registrations.Where(r => r.EventType.IsAssignableFrom(eventType)).ToList();
        }

        foreach (var registration in matching)
        {
            try
            {
                // Awaited one at a time, so an asynchronous handler finishes before the next one
                // starts.
                await registration.Handler(evt);
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "Handler for {EventType} failed", eventType.Name);
            }
        }
    }

    private IDisposable Add(Type eventType, Func<object, Task> handler)
    {
        var registration = new Registration(this, eventType, handler);
        lock (_lock)
        {
            _registrations.Add(registration);
        }
        return registration;
    }

    private void Remove(Registration registration)
    {
        lock (_lock)
        {
            _registrations.Remove(registration);
        }
    }

    private sealed class Registration(EntityEventStore store, Type eventType, Func<object, Task> handler) : IDisposable
    {
        public Type EventType { get; } = eventType;
        public Func<object, Task> Handler { get; } = handler;

        /// <summary>
        /// Removes by reference; disposing twice leaves the list unchanged.
        /// </summary>
        public void Dispose() => store.Remove(this);
    }
}
