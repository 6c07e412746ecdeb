using Shared.Client.Hubs;
using Shared.Events.Interfaces;

namespace Server.Client.Hubs;

/// <summary>
/// The web client's side of the hub: the server's entity pushes go to the entity event store (BaseApiHubClient).
/// The browser prints nothing itself, so the server's print relay calls answer false here.
/// </summary>
public class ApiHubClient(IEntityEventStore entityEventStore) : BaseApiHubClient(entityEventStore)
{
}
