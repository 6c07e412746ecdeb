/*
 * Client-side report file access that forwards reads and writes to report file methods on the API
 * client's hub. It raises entity events after successful adds, updates, duplicates, renames and
 * deletes. The two sync methods reuse those same methods, so every change they make raises the
 * same events: SyncManyAsync adds or updates record by record after asking the hub whether each
 * one exists, and SyncAllAsync also deletes server records missing from the given list.
 */
using Shared.Common.Entities;
using Reporting.Interfaces;
using Shared.Client.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services
{
    public class ApiReportFileService(IApiClient apiClient, IEntityEventStore entityEventStore) : IReportFileService
    {
        private readonly IApiClient _apiClient = apiClient;
        private readonly IEntityEventStore _entityEventStore = entityEventStore;

        /// <inheritdoc />
        public async Task<ReportFile?> FindByIdAsync(string id, bool includeContent = false)
        {
            var response = await _apiClient.Hub.ReportFile_FindByIdAsync(id, includeContent);
            return response;
        }

        /// <inheritdoc />
        public async Task<List<ReportFile>> GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false)
        {
            var response = await _apiClient.Hub.ReportFile_GetUpdatedSinceAsync(dateTime, includeContent);
            return response;
        }

        /// <inheritdoc />
        public async Task<List<ReportFile>> GetAllAsync(bool includeContent = false)
        {
            var response = await _apiClient.Hub.ReportFile_GetAllAsync(includeContent);
            return response;
        }

        /// <inheritdoc />
        public async Task<List<ReportFile>> GetByTypeIdAsync(string typeId, bool includeContent = false)
        {
            var response = await _apiClient.Hub.ReportFile_GetByTypeIdAsync(typeId, includeContent);
            return response;
        }

        /// <inheritdoc />
        public async Task<ReportFile> AddAsync(ReportFile reportFile)
        {
            var response = await _apiClient.Hub.ReportFile_AddAsync(reportFile);
            await _entityEventStore.Raise(new EntityCreatedEvent<ReportFile, string>(response.Id));
            return response;
        }

        /// <inheritdoc />
        public async Task<ReportFile> UpdateAsync(ReportFile reportFile)
        {
            var response = await _apiClient.Hub.ReportFile_UpdateAsync(reportFile);
            await _entityEventStore.Raise(new EntityUpdatedEvent<ReportFile, string>(response.Id));
            return response;
        }

        /// <inheritdoc />
        public async Task<ReportFile> DuplicateAsync(string id, string name)
        {
            var response = await _apiClient.Hub.ReportFile_DuplicateAsync(id, name);
            // A duplicate is a new record, so it raises a created event carrying the Id the hub
            // assigned to the copy.
            await _entityEventStore.Raise(new EntityCreatedEvent<ReportFile, string>(response.Id));
            return response;
        }

        /// <inheritdoc />
        public async Task<ReportFile> RenameAsync(string id, string name)
        {
            var response = await _apiClient.Hub.ReportFile_RenameAsync(id, name);
            // Renaming raises an updated event, not a created one, since the record keeps its Id.
            await _entityEventStore.Raise(new EntityUpdatedEvent<ReportFile, string>(response.Id));
            return response;
        }

        /// <inheritdoc />
        public async Task<DateTime?> GetLastUpdatedAt()
        {
            // Content is not requested, because only LastModified is needed here.
            var reportFiles = await _apiClient.Hub.ReportFile_GetAllAsync(false);
            // An empty list returns null without calling Max; otherwise, for two files modified at
            // 10:00 and 12:00, 12:00 is returned.
            if (reportFiles.Count == 0)
                return null;
            return reportFiles.Max(reportFile => reportFile.LastModified);
        }

        /// <inheritdoc />
        public async Task<List<ReportFile>> SyncManyAsync(List<ReportFile> entities)
        {
            foreach (var reportFile in entities)
            {
                // One hub lookup per record decides which path to take, so n records cost n
                // lookups plus n writes.
                if (await _apiClient.Hub.ReportFile_FindByIdAsync(reportFile.Id, false) is null)
                    await AddAsync(reportFile);
                else
                    await UpdateAsync(reportFile);
            }
            // Returns the input list itself, not the records the hub sent back.
            return entities;
        }

        /// <inheritdoc />
        public async Task<List<ReportFile>> SyncAllAsync(List<ReportFile> recordsToSync)
        {
            var currentRecords = await _apiClient.Hub.ReportFile_GetAllAsync(false);

            // Hash sets keep each membership test below constant-time instead of scanning a list.
            var currentRecordIds = currentRecords.Select(r => r.Id).ToHashSet();
            var recordsToSyncIds = recordsToSync.Select(r => r.Id).ToHashSet();

            // Deletions run first, removing every server record whose Id is absent from
            // recordsToSync; for example, server A and B with input B and C deletes A, updates B
            // and adds C.
            foreach (var record in currentRecords.Where(current => !recordsToSyncIds.Contains(current.Id)))
                await DeleteAsync(record);

            foreach (var record in recordsToSync)
            {
                if (currentRecordIds.Contains(record.Id))
                    await UpdateAsync(record);
                else
                    await AddAsync(record);
            }

            // Returns the records as they were fetched, before any delete, update or add was made.
            return currentRecords;
        }

        /// <inheritdoc />
        public async Task<bool> DeleteAsync(ReportFile reportFile)
        {
            var result = await _apiClient.Hub.ReportFile_DeleteAsync(reportFile);
            await _entityEventStore.Raise(new EntityDeletedEvent<ReportFile, string>(reportFile.Id));
            return result;
        }
    }
}
