/*
 * Handles releases with the server. It reads the server's instance id and version, asks whether a
 * server update exists and requests that it be applied; versions cross the hub as plain strings
 * that are parsed into semantic versions. It also downloads the client's own update package over
 * HTTP. The package is streamed to a random temporary file with progress reports, then moved into
 * a packages folder under the permanent directory, named after the response's Content-Disposition
 * header.
 */
using System.Net.Http.Headers;
using Microsoft.Extensions.Logging;
using Shared.Common.Dtos;
using Shared.Common.Interfaces;
using Shared.Client.Interfaces;
using Velopack;

namespace Shared.Client.Services
{
    public class ApiReleaseService : ApiBaseService
    {
        private readonly ILogger _logger;

        /// <summary>
        /// _apiClient and _appHelperService, used below, come from the base class; only the logger
        /// is kept here.
        /// </summary>
        public ApiReleaseService(IAppHelperService appHelperService, IApiClient apiClient, ILogger<ApiReleaseService> logger) : base(appHelperService, apiClient)
        {
            _logger = logger;
        }

        public async Task<Guid> GetInstanceIdAsync()
        {
            return await _apiClient.Hub
                .Release_GetInstanceIdAsync();
        }

        public async Task<SemanticVersion> GetServerVersionAsync()
        {
            var result = await _apiClient.Hub
                .Release_GetServerVersionAsync();
            {
                // A version string that does not parse is treated as an error and throws instead
                // of returning a default.
                if (!SemanticVersion.TryParse(result.Version, out var semanticVersion))
                    throw new Exception("Não foi possivel deserializar a versao");
                return semanticVersion;
            }
        }

        public async Task<SemanticVersion?> CheckForServerUpdatesAsync()
        {
            var result = await _apiClient.Hub
                .Release_CheckForServerUpdatesAsync();

            // A null result from the hub means no update is available, so null is returned without
            // parsing anything.
            if (result is null)
                return null;

            if (!SemanticVersion.TryParse(result.Version, out var semanticVersion))
                throw new Exception("Não foi possivel deserializar a versao");

            return semanticVersion;
        }

        public async Task<bool> ApplyServerUpdateAsync(SemanticVersion semanticVersion)
        {
            // The version is sent in its full string form inside a DTO, the same string shape the
            // hub returns versions in.
            var semanticVersionDto = new SemanticVersionDto
            {
                Version = semanticVersion.ToFullString()
            };

            return await _apiClient.Hub
                .Release_ApplyServerUpdateAsync(semanticVersionDto);
        }

        public async Task<string> DownloadApplicationUpdate(IProgress<int>? progress = null, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            // The address is built from the API client's domain and port plus the application
            // type, so each application type fetches its own package.
            var downloadUrl = $"http://{_apiClient.Domain}:{_apiClient.Port}/api/update/{_appHelperService.ApplicationType}";

            var packagesDirectory = Path.Join(_appHelperService.PermanentDirectory, "packages");
            Directory.CreateDirectory(packagesDirectory);

            var tempFileName = Path.GetRandomFileName();
            var tempFilePath = Path.Join(_appHelperService.TempDirectory, tempFileName);

            var finalFileName = string.Empty;
            var finalFilePath = string.Empty;

            if (File.Exists(tempFilePath))
                File.Delete(tempFilePath);

            using var httpClient = new HttpClient();

            // ResponseHeadersRead returns as soon as the headers arrive, which lets the body be
            // streamed in chunks instead of being buffered whole in memory.
            using var response = await httpClient.GetAsync(downloadUrl, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
            response.EnsureSuccessStatusCode();

            // The final name has to come from Content-Disposition; a response without a usable
            // name throws before anything is written.
            finalFileName = GetFileNameFromContentDisposition(response) ?? throw new Exception("Erro - resposta do servidor");

            var contentLength = response.Content.Headers.ContentLength ?? throw new Exception("Could not determine content length.");

            await using Stream contentStream = await response.Content.ReadAsStreamAsync(cancellationToken);

            await using var fileStream = new FileStream(tempFilePath, FileMode.Create, FileAccess.Write, FileShare.None, bufferSize: 8192, useAsync: true);

            var buffer = new byte[8192];
            long totalBytesRead = 0;
            int bytesRead;
            while ((bytesRead = await contentStream.ReadAsync(buffer.AsMemory(0, buffer.Length), cancellationToken)) != 0)
            {
                await fileStream.WriteAsync(buffer.AsMemory(0, bytesRead), cancellationToken);
                totalBytesRead += bytesRead;

                if (progress is not null)
                {
                    // Multiplying before dividing keeps integer precision: with a length of
                    // 4,000,000 bytes and 1,000,000 read, 100,000,000 / 4,000,000 gives 25.
                    int percentage = (int)((totalBytesRead * 100) / contentLength);
                    progress.Report(percentage);
                }
            }

            // The stream is closed here, before the move, so that File.Move can take the file;
            // disposing it again at the end of the scope is allowed.
            await fileStream.DisposeAsync();

            // Move o arquivo temporário para o nome final resolvido
            finalFilePath = Path.Join(packagesDirectory, finalFileName);

            // File.Move without overwrite throws when the target exists, so an older package with
            // the same name is deleted first.
            if (File.Exists(finalFilePath))
                File.Delete(finalFilePath);

            File.Move(tempFilePath, finalFilePath);

            // Reports 100 explicitly, because the last report inside the loop reaches 100 only
            // when the bytes read match the declared length.
            progress?.Report(100);

            return finalFilePath;
        }

        /// <summary>
        /// Extrai o nome do arquivo de um HttpResponseMessage dando prioridade ao header Content-Disposition.
        /// </summary>
        private static string? GetFileNameFromContentDisposition(HttpResponseMessage response)
        {
            // Example: attachment; filename="../app.nupkg" yields app.nupkg once the quotes are
            // trimmed and Path.GetFileName drops the directory part; a name that reduces to empty,
            // "." or ".." gives null.
            if (response.Content.Headers.TryGetValues("Content-Disposition", out var values))
            {
                var raw = values.FirstOrDefault();
                if (!string.IsNullOrEmpty(raw) && ContentDispositionHeaderValue.TryParse(raw, out var disposition))
                {
                    // Usa filename* preferencialmente (RFC 5987 — encoding correto do nome)
                    // Fallback para filename (pode ser ASCII puro)
                    var name = disposition.FileNameStar ?? disposition.FileName;
                    if (!string.IsNullOrWhiteSpace(name))
                    {
                        var fileName = Path.GetFileName(name.Trim('"')); // FileName mantém aspas, FileNameStar não
                        if (!string.IsNullOrWhiteSpace(fileName) && fileName != "." && fileName != "..")
                            return fileName;
                    }
                }
            }

            return null;
        }
    }
}
