/*
 * Passes each request unchanged to DBSyncManager and returns its result.
 */
using BarnEntry.Managers;

namespace BarnEntry.Services;

public class DocumentSynchronizer(DBSyncManager dbSyncManager) : IDocumentSynchronizer
{
    public Task<bool> TrySyncDocument(Guid documentId) => dbSyncManager.TrySyncDocument(documentId);
}
