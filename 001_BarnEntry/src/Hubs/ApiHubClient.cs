using Shared.Client.Hubs;
using Shared.Events.Interfaces;

namespace BarnEntry.Hubs;

/// <summary>
/// The terminal's side of the hub: server pushes go to the entity event store, and the server's print
/// relay (Terminal_Print*) prints here through DocumentPrintingService (see BaseApiHubClient).
/// </summary>
public class ApiHubClient(IEntityEventStore entityEventStore) : BaseApiHubClient(entityEventStore)
{
}
