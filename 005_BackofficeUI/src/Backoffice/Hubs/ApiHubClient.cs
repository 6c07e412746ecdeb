using Shared.Client.Hubs;
using Shared.Events.Interfaces;

namespace Backoffice.Hubs;

/// <summary>
/// The back office's side of the hub: server pushes go to the entity event store (see BaseApiHubClient),
/// where the open screens' handlers pick them up.
/// </summary>
public class ApiHubClient(IEntityEventStore entityEventStore) : BaseApiHubClient(entityEventStore)
{
}
