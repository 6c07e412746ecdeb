/*
 * Contract for storing report files: lookups by id, by type or by change time, with file bytes
 * loaded only when includeContent is set, plus add, update, rename, duplicate and delete.
 * SyncManyAsync and SyncAllAsync write a batch of records received from elsewhere. In
 * LocalReportFileService a null ReportFile means the file was not found.
 */
using Shared.Common.Entities;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Reporting.Interfaces
{
    public interface IReportFileService
    {
        Task<ReportFile?> FindByIdAsync(string id, bool includeContent = false);
        Task<List<ReportFile>> GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false);
        Task<List<ReportFile>> GetAllAsync(bool includeContent = false);
        Task<List<ReportFile>> GetByTypeIdAsync(string typeId, bool includeContent = false);
        Task<DateTime?> GetLastUpdatedAt();
        Task<ReportFile?> AddAsync(ReportFile reportFile);
        Task<ReportFile?> UpdateAsync(ReportFile reportFile);
        Task<ReportFile?> RenameAsync(string id, string newName);
        Task<ReportFile?> DuplicateAsync(string id, string newName);
        Task<bool> DeleteAsync(ReportFile reportFile);
        Task<List<ReportFile>> SyncManyAsync(List<ReportFile> entities);
        Task<List<ReportFile>> SyncAllAsync(List<ReportFile> recordsToSync);
    }
}
