/*
 * Stores report files as .frx files on local disk, in a Reports folder under the app's permanent
 * data directory, with one subfolder per report type. A report id is its path relative to that
 * folder, using '/' separators and lower case, such as "documents/invoice.frx". Every id-based
 * method runs the id through NormalizeId, EnsureWithinReportDirectory and a case-insensitive
 * file-name lookup before touching the disk. Listing walks only the report types captured at
 * construction, and metadata comes from the file itself: name, size and UTC last-write time. Write
 * methods end by reading the file back through FindByIdAsync, so their results carry no Content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Reporting.Interfaces;
using Shared.Common.Interfaces;
using Shared.Common.Entities;

namespace Reporting.Services
{
    public class LocalReportFileService : IReportFileService
    {
        private readonly ILogger<LocalReportFileService> _logger;
        /// <summary>
        /// Fixed at construction; each entry's Id is also the name of a subfolder that GetAllAsync
        /// scans.
        /// </summary>
        private readonly List<ReportType> _reportTypes;
        private readonly string _reportDirectory;
        /// <summary>
        /// Used only by the listing filter in GetByTypeIdAsync; AddAsync, DuplicateAsync and
        /// RenameAsync append ".frx" literally.
        /// </summary>
        private const string _reportExtension = "frx";

        public LocalReportFileService(IAppHelperService appHelperService, ILogger<LocalReportFileService> logger, ReportTypeService reportTypeService)
        {
            _logger = logger;
            _reportDirectory = Path.Combine(appHelperService.PermanentDataDirectory, "Reports");
            _reportTypes = reportTypeService.GetAll();
        }

        /// <summary>
        /// Turns a caller's id into canonical form or throws ArgumentException. Backslashes become
        /// '/', surrounding whitespace and leading slashes are removed, and the result is
        /// lower-cased, so " \Documents\Invoice.frx" becomes "documents/invoice.frx". Any ".." is
        /// refused, even inside a file name such as "a..b.frx".
        /// </summary>
        private static string NormalizeId(string id)
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                throw new ArgumentException("Invalid id", nameof(id));
            }

            // Normaliza separadores para '/' e remove barras iniciais
            string normalized = id.Replace('\\', '/').Trim();
            if (normalized.StartsWith("/"))
            {
                normalized = normalized.TrimStart('/');
            }

            // Segurança: impede path traversal e root absoluto
            if (normalized.Contains(".."))
            {
                throw new ArgumentException("Path traversal not allowed", nameof(id));
            }

            // Catches rooted forms that survive the slash trimming, such as a drive-letter path on
            // Windows.
            if (Path.IsPathRooted(normalized))
            {
                throw new ArgumentException("Id must be relative", nameof(id));
            }

            // Lower-casing makes ids match regardless of how a file is cased on disk;
            // ResolveExistingFileName maps the file-name part back to its real casing.
            normalized = normalized.ToLowerInvariant();
            return normalized;
        }

        /// <summary>
        /// Maps an id to an absolute path inside the report root: normalize, switch to the platform
        /// separator, combine, check containment, then resolve the on-disk casing. Throws for
        /// invalid or escaping ids.
        /// </summary>
        private string IdToFullPath(string id)
        {
            string normalized = NormalizeId(id);
            string relative = normalized.Replace('/', Path.DirectorySeparatorChar);
            string combined = Path.Combine(_reportDirectory, relative);
            return ResolveExistingFileName(EnsureWithinReportDirectory(combined));
        }

        // Ids are lower case; on a case-sensitive file system a file keeps the name it was created with.
        private static string ResolveExistingFileName(string fullPath)
        {
            string? directoryPath = Path.GetDirectoryName(fullPath);
            // The path is returned unchanged when it already exists or its folder is missing.
            // Otherwise the folder is scanned for a case-insensitive match, falling back to the
            // original path so that callers' File.Exists checks fail.
            if (File.Exists(fullPath) || directoryPath == null || !Directory.Exists(directoryPath))
            {
                return fullPath;
            }
            // Only the final segment is matched this way; directory segments are used as given.
            return Directory.EnumerateFiles(directoryPath)
                .FirstOrDefault(f => string.Equals(Path.GetFileName(f), Path.GetFileName(fullPath), StringComparison.OrdinalIgnoreCase))
                ?? fullPath;
        }

        /// <summary>
        /// Resolves the path fully and requires it to be the root itself or to lie beneath it,
        /// compared case-insensitively. Adding the separator to the prefix keeps a sibling such as
        /// "Reports2" from passing. Returns the resolved absolute path; otherwise throws
        /// InvalidOperationException.
        /// </summary>
        private string EnsureWithinReportDirectory(string path)
        {
            string fullPath = Path.GetFullPath(path);
            string rootFullPath = Path.TrimEndingDirectorySeparator(Path.GetFullPath(_reportDirectory));
            if (!string.Equals(fullPath, rootFullPath, StringComparison.OrdinalIgnoreCase)
                && !fullPath.StartsWith(rootFullPath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Resolved path escapes the report root.");
            }
            return fullPath;
        }

        /// <summary>
        /// Joins a bare file name onto a folder and throws ArgumentException if the name lands
        /// anywhere else, such as "sub/x.frx" or "../x.frx". The parent of the result must equal
        /// the folder exactly, by ordinal comparison.
        /// </summary>
        private static string CombineFileName(string directoryPath, string fileName)
        {
            string fullPath = Path.GetFullPath(Path.Combine(directoryPath, fileName));
            if (!string.Equals(Path.GetDirectoryName(fullPath), Path.GetFullPath(directoryPath), StringComparison.Ordinal))
            {
                throw new ArgumentException("Invalid report name", nameof(fileName));
            }
            return fullPath;
        }

        /// <summary>
        /// Builds metadata from a file on disk, leaving Content unset. The Id is recomputed from
        /// the path relative to the root, so it is always in normalized form, whatever id the
        /// caller passed.
        /// </summary>
        private ReportFile CreateReportFromPath(string filePath, string typeId)
        {
            string relative = Path.GetRelativePath(_reportDirectory, filePath);
            return new ReportFile
            {
                Id = NormalizeId(relative),
                Name = Path.GetFileNameWithoutExtension(filePath),
                ReportTypeId = typeId,
                LastModified = File.GetLastWriteTimeUtc(filePath),
                Size = new FileInfo(filePath).Length
            };
        }

        /// <summary>
        /// Takes the segment before the first '/', so "documents/invoice.frx" gives "documents"; an
        /// id without '/' is returned whole. Expects the '/' separators that NormalizeId produces.
        /// </summary>
        private static string GetTypeIdFromId(string id)
        {
            int index = id.IndexOf('/');
            if (index >= 0)
            {
                return id.Substring(0, index);
            }
            return id;
        }

        /// <summary>
        /// Returns null when the file is missing, but an invalid id throws from IdToFullPath. The
        /// type id is cut from the id as passed in, not from the normalized form.
        /// </summary>
        public async Task<ReportFile?> FindByIdAsync(string id, bool includeContent = false)
        {
            string fullPath = IdToFullPath(id);

            if (!File.Exists(fullPath))
            {
                return null;
            }

            string typeId = GetTypeIdFromId(id);
            if (string.IsNullOrWhiteSpace(typeId))
            {
                // Sem tipo, não temos como mapear para ReportType
                return null;
            }

            var report = CreateReportFromPath(fullPath, typeId);

            if (includeContent)
            {
                await IncludeContent(report);
            }

            return report;
        }

        /// <summary>
        /// Fills Content by re-resolving the path from the report's Id. If the file has gone since
        /// it was listed, Content is left as it was. Read errors are logged and rethrown.
        /// </summary>
        private async Task IncludeContent(ReportFile reportFile)
        {
            string fullPath = IdToFullPath(reportFile.Id);

            if (!File.Exists(fullPath))
            {
                return;
            }

            try
            {
                reportFile.Content = await File.ReadAllBytesAsync(fullPath);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "LocalReportFileService.IncludeContent");
                Console.WriteLine($"Error reading file '{fullPath}': {ex.Message}");
                throw;
            }
        }

        /// <summary>
        /// Lists metadata first and reads content only for matching files. The filter is strictly
        /// later than dateTime. LastModified is UTC and DateTime comparison ignores Kind, so a
        /// local-time argument is compared as if it were UTC.
        /// </summary>
        public async Task<List<ReportFile>> GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false)
        {
            var allReports = await GetAllAsync(includeContent: false);
            var filtered = allReports.Where(report => report.LastModified > dateTime).ToList();

            if (includeContent)
            {
                foreach (var report in filtered)
                {
                    await IncludeContent(report);
                }
            }

            return filtered;
        }

        /// <summary>
        /// Concatenates each known type's reports in _reportTypes order. Files in folders that
        /// match no type id, or directly in the root, are never listed.
        /// </summary>
        public async Task<List<ReportFile>> GetAllAsync(bool includeContent = false)
        {
            List<ReportFile> result = new();

            foreach (var type in _reportTypes)
            {
                var reportsOfType = await GetByTypeIdAsync(type.Id, includeContent);
                result.AddRange(reportsOfType);
            }

            return result;
        }

        /// <summary>
        /// Lists the top-level .frx files of one type folder, sorted by name ignoring case; a
        /// missing folder gives an empty list. typeId is not normalized, but the containment check
        /// still rejects one that escapes the root.
        /// </summary>
        public async Task<List<ReportFile>> GetByTypeIdAsync(string typeId, bool includeContent = false)
        {
            string directory = EnsureWithinReportDirectory(Path.Combine(_reportDirectory, typeId));

            if (!Directory.Exists(directory))
            {
                return new List<ReportFile>();
            }

            List<ReportFile> result = new();

            try
            {
                var reports = Directory.GetFiles(directory, "*."+_reportExtension)
                    .OrderBy(Path.GetFileName, StringComparer.OrdinalIgnoreCase)
                    .Select(file => CreateReportFromPath(file, typeId))
                    .ToList();

                result.AddRange(reports);
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "LocalReportFileService.GetByTypeIdAsync");
                Console.WriteLine($"LocalReportFileService.GetByTypeIdAsync: {ex.Message}");
                throw;
            }

            if (includeContent)
            {
                foreach (var r in result)
                {
                    await IncludeContent(r);
                }
            }

            return result;
        }

        /// <summary>
        /// Newest UTC last-write time across all listed reports, or null when there are none; only
        /// metadata is read.
        /// </summary>
        public async Task<DateTime?> GetLastUpdatedAt()
        {
            var allReports = await GetAllAsync();
            if (allReports.Count == 0)
            {
                return null;
            }
            return allReports.Max(report => report.LastModified);
        }

        /// <summary>
        /// Writes a report at &lt;ReportTypeId&gt;/&lt;Name&gt;.frx, creating the folder when
        /// needed, and returns metadata without content. An existing file of that name is
        /// overwritten when Content is set and left untouched when Content is null.
        /// </summary>
        public async Task<ReportFile?> AddAsync(ReportFile reportFile)
        {
            // Construir id relativo com ReportType: "DocumentType/Name"
            string filePath = EnsureWithinReportDirectory(Path.Combine(Path.Combine(_reportDirectory, reportFile.ReportTypeId), reportFile.Name+".frx"));
            string relative = Path.GetRelativePath(_reportDirectory, filePath);
            // The id is derived from the final path so that it matches what listing produces.
            string id = NormalizeId(relative);

            CreateEmptyFile(filePath);
            if (reportFile.Content != null)
                await File.WriteAllBytesAsync(filePath, reportFile.Content);

            return await FindByIdAsync(id);
        }

        /// <summary>
        /// Ensures the parent folder and the file exist. OpenOrCreate does not truncate, so an
        /// existing file keeps its bytes. Errors are printed and rethrown.
        /// </summary>
        private static void CreateEmptyFile(string filePath)
        {
            Console.WriteLine("CreateEmptyFile - filePath: " + filePath);
            try
            {
                string? directoryPath = Path.GetDirectoryName(filePath);
                Console.WriteLine("CreateEmptyFile - directory: " + directoryPath);
                if (directoryPath == null) return;
                if (!Directory.Exists(directoryPath))
                {
                    Console.WriteLine("CreateEmptyFile - directory doesnt exist");
                    Directory.CreateDirectory(directoryPath);
                }
                using (FileStream fs = new FileStream(filePath, FileMode.OpenOrCreate))
                {
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error creating file: " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Overwrites the file for reportFile.Id with its Content, creating the file and folder if
        /// absent, so an unknown id acts as a create. The path comes only from Id; Name and
        /// ReportTypeId are ignored. Null Content throws ArgumentNullException.
        /// </summary>
        public async Task<ReportFile?> UpdateAsync(ReportFile reportFile)
        {
            if (reportFile.Content == null)
            {
                throw new ArgumentNullException("Content", "Report content cannot be null.");
            }

            string updateFilePath = IdToFullPath(reportFile.Id);

            // Verifica se o diretório existe, caso contrário, cria-o
            string updateDirectoryPath = Path.GetDirectoryName(updateFilePath)?? throw new Exception("Diretorio inválido");
            if (!Directory.Exists(updateDirectoryPath))
            {
                Directory.CreateDirectory(updateDirectoryPath);
            }

            await File.WriteAllBytesAsync(updateFilePath, reportFile.Content);

            // garantir retorno consistente
            return await FindByIdAsync(reportFile.Id);
        }
        
        /// <summary>
        /// Copies a report to "&lt;reportName&gt;.frx" in the same type folder. The source is read
        /// in full only to check that its Content is not null. An existing target makes File.Copy
        /// throw, and the error is rethrown wrapped in a plain Exception. For example, id
        /// "documents/invoice.frx" with name "Invoice B" yields id "documents/invoice b.frx".
        /// </summary>
        public async Task<ReportFile?> DuplicateAsync(string id, string reportName)
        {
            var originalReport = await FindByIdAsync(id, includeContent:true) ?? throw new Exception("Report with id " + id + " was not found");
            if (originalReport.Content == null)
            {
                throw new ArgumentNullException("Content", "Report content cannot be null.");
            }
            
            string originalPath = IdToFullPath(originalReport.Id);

            // Verifica se o diretório existe, caso contrário, cria-o
            string directoryPath = Path.GetDirectoryName(originalPath)?? throw new Exception("Diretorio inválido");
            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }
            
            string newFileName = reportName + ".frx";
            // CombineFileName rejects names that contain separators, and the containment check is
            // then applied to the result again.
            string newPath = EnsureWithinReportDirectory(CombineFileName(directoryPath, newFileName));
            try
            {
                File.Copy(originalPath, newPath);
                var now = DateTime.Now;
                // Stamps the copy with the current local time so that it counts as new for
                // GetUpdatedSinceAsync.
                File.SetCreationTime(newPath, now);
                File.SetLastWriteTime(newPath, now);
                File.SetLastAccessTime(newPath, now);
            }
            catch (IOException ex)
            {
                throw new Exception("Failed to duplicate report: " + ex.Message, ex);
            }

            // Path.Combine may insert '\' on Windows, so it is replaced to get back the '/' id
            // form.
            string newFileId = Path.Combine(GetTypeIdFromId(originalReport.Id), newFileName).Replace('\\', '/');
            return await FindByIdAsync(newFileId) ?? throw new Exception("Relatorio nao criado");
        }
        
        /// <summary>
        /// Moves the report file to "&lt;reportName&gt;.frx" in the same folder and returns
        /// metadata under the new id, since the id follows the name. An existing target makes
        /// File.Move throw, and the error is rethrown wrapped in a plain Exception.
        /// </summary>
        public async Task<ReportFile?> RenameAsync(string id, string reportName)
        {
            var originalReport = await FindByIdAsync(id) ?? throw new Exception("Report with id " + id + " was not found");
            
            string originalPath = IdToFullPath(originalReport.Id);

            // Verifica se o diretório existe, caso contrário, cria-o
            string directoryPath = Path.GetDirectoryName(originalPath)?? throw new Exception("Diretorio inválido");
            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }
            
            string newFileName = reportName + ".frx";
            string newPath = EnsureWithinReportDirectory(CombineFileName(directoryPath, newFileName));
            try
            {
                File.Move(originalPath, newPath);
            }
            catch (IOException ex)
            {
                throw new Exception("Failed to rename report: " + ex.Message, ex);
            }

            string newFileId = Path.Combine(GetTypeIdFromId(originalReport.Id), newFileName).Replace('\\', '/');
            return await FindByIdAsync(newFileId) ?? throw new Exception("Relatorio nao renomeado");
        }

        /// <summary>
        /// A missing file counts as success, and false is returned only when File.Delete throws. An
        /// invalid id still throws from IdToFullPath.
        /// </summary>
        public async Task<bool> DeleteAsync(ReportFile reportFile)
        {
            string filePath = IdToFullPath(reportFile.Id);

            if (!File.Exists(filePath))
            {
                return await Task.FromResult(true);
            }

            try
            {
                File.Delete(filePath);
                return await Task.FromResult(true);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return await Task.FromResult(false);
            }
        }

        /// <summary>
        /// Writes a record received from elsewhere to the path of its Id, then sets the file's UTC
        /// last-write time to the record's LastModified. Later listings therefore report the
        /// source's time rather than the time of writing. Creation time is moved back when it would
        /// be later than that time. Used by SyncManyAsync and not part of IReportFileService.
        /// </summary>
        public async Task<ReportFile?> SyncAsync(ReportFile reportFile)
        {
            if (reportFile.Content == null)
            {
                throw new ArgumentNullException("Content", "Report content cannot be null.");
            }

            string filePath = IdToFullPath(reportFile.Id);

            // Verifica se o diretório existe, caso contrário, cria-o
            string? directoryPath = Path.GetDirectoryName(filePath)?? throw new Exception("Diretorio inválido");
            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }

            await File.WriteAllBytesAsync(filePath, reportFile.Content);
            File.SetLastWriteTimeUtc(filePath, reportFile.LastModified);

            if (File.GetCreationTimeUtc(filePath) > reportFile.LastModified)
            {
                File.SetCreationTimeUtc(filePath, reportFile.LastModified);
            }

            // retorno consistente
            return await FindByIdAsync(reportFile.Id);
        }

        /// <summary>
        /// Syncs records one at a time in list order, and the first failure stops the rest. Returns
        /// the input list itself, not the metadata read back.
        /// </summary>
        public async Task<List<ReportFile>> SyncManyAsync(List<ReportFile> entities)
        {
            foreach (var record in entities)
            {
                await SyncAsync(record);
            }
            return entities;
        }

        /// <summary>
        /// Makes the disk match recordsToSync by exact Id: files whose Id is absent from the list
        /// are deleted, then new records are added, then existing ones updated. Listed Ids are
        /// lower case, so an incoming Id matches only in that form. Returns the list read before
        /// any change.
        /// </summary>
        public async Task<List<ReportFile>> SyncAllAsync(List<ReportFile> recordsToSync)
        {
            var currentRecords = await GetAllAsync();

            var currentRecordIds = currentRecords.Select(r => r.Id).ToHashSet();
            var recordsToSyncIds = recordsToSync.Select(r => r.Id).ToHashSet();

            // Adds go through AddAsync, which places the file by ReportTypeId and Name rather than
            // by Id. Unlike SyncAsync, neither adds nor updates carry LastModified onto the file.
            var recordsToAdd = recordsToSync.Where(sync => !currentRecordIds.Contains(sync.Id)).ToList();
            var recordsToUpdate = recordsToSync.Where(sync => currentRecordIds.Contains(sync.Id)).ToList();
            var recordsToRemove = currentRecords.Where(current => !recordsToSyncIds.Contains(current.Id)).ToList();

            foreach (var record in recordsToRemove)
            {
                await DeleteAsync(record);
            }

            foreach (var record in recordsToAdd)
            {
                await AddAsync(record);
            }
            foreach (var record in recordsToUpdate)
            {
                await UpdateAsync(record);
            }

            return currentRecords;
        }
    }
}
