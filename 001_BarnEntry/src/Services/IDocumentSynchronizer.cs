namespace BarnEntry.Services;

/// <summary>
/// Sends one locally saved document (with its handling units and lots) to the server.
/// </summary>
public interface IDocumentSynchronizer
{
    /// <summary>
    /// False when offline or when the sync failed; the full sync sends it later.
    /// </summary>
    Task<bool> TrySyncDocument(Guid documentId);
}
