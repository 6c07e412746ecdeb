using Shared.Client.Hubs;
using Shared.Common.Entities;
using Shared.Events.Services;

namespace Erp.Tests.Server;

[Collection(ServerCollection.Name)]
public class PrintRelayTests(ServerFixture server)
{
    /// <summary>The terminal's side of the relay: answers the server's print request and keeps what it was asked.</summary>
    private sealed class PrintingTerminal() : BaseApiHubClient(new EntityEventStore())
    {
        public List<(Guid DocumentId, string Printer, int Copies)> Printed { get; } = [];

        public override Task<bool> Terminal_PrintDocumentAsync(Guid documentId, string printer, string reportId, int numCopies)
        {
            Printed.Add((documentId, printer, numCopies));
            return Task.FromResult(true);
        }
    }

    // PrintServer_* reaches the connected terminal and returns its answer; an absent terminal gets false
    [Fact]
    public async Task Print_request_is_relayed_to_the_connected_terminal()
    {
        var terminalId = await server.Hub.Terminal_AddAsync(new Terminal { Code = "PRN", Name = "Posto impressão", TerminalTypeId = TerminalType.PrintServerId });
        var terminal = new PrintingTerminal();
        await using var terminalClient = await server.ConnectAsync(terminalId, terminal);
        // the server registers the terminal in OnConnectedAsync, which runs after the client's handshake has returned
        for (var i = 0; i < 50 && !(await server.Hub.Hub_GetConnectedTerminalIdsAsync()).Contains(terminalId); i++)
            await Task.Delay(100);
        Assert.Contains(terminalId, await server.Hub.Hub_GetConnectedTerminalIdsAsync());

        var documentId = Guid.NewGuid();
        Assert.True(await server.Hub.PrintServer_PrintDocumentAsync(terminalId, documentId, "Zebra", "documents/guia.frx", 2));
        Assert.Equal((documentId, "Zebra", 2), Assert.Single(terminal.Printed));

        Assert.False(await server.Hub.PrintServer_PrintDocumentAsync(Guid.NewGuid(), documentId, "Zebra", "documents/guia.frx", 1));
    }
}
