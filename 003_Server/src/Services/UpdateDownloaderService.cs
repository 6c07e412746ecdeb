/*
 * Mirrors Velopack release feeds from a remote source into local folders, one per application
 * type. DownloadUpdatesAsync walks every ApplicationType and calls DownloadUpdateAsync for each
 * one. That method fetches the OS-specific feed, downloads each full package not already present
 * at the listed size, and then writes the feed locally. A failure for one application is logged
 * and the loop moves on, while cancellation stops the whole run.
 */
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Velopack;

namespace Server.Services;

/// <summary>
/// Fetches the update packages of every application from the update source
/// ({Updates:SourceUrl}/{ApplicationType}/releases.{os}.json and the full packages it lists) into
/// UpdatesDirectory/{ApplicationType}, where VelopackService and /api/update serve them.
/// Without a configured source there is nothing to fetch.
/// </summary>
public class UpdateDownloaderService(
    IAppHelperService appHelperService,
    IConfiguration configuration,
    ILogger<UpdateDownloaderService> logger)
{
    private readonly IAppHelperService _appHelperService = appHelperService;
    private readonly IConfiguration _configuration = configuration;
    private readonly ILogger<UpdateDownloaderService> _logger = logger;

    public string? SourceUrl => _configuration["Updates:SourceUrl"];

    public async Task DownloadUpdatesAsync(CancellationToken cancellationToken = default)
    {
        var sourceUrl = SourceUrl;
        if (string.IsNullOrWhiteSpace(sourceUrl))
        {
            return;
        }

        foreach (var applicationType in Enum.GetValues<ApplicationType>())
        {
            cancellationToken.ThrowIfCancellationRequested();
            try
            {
                await DownloadUpdateAsync(sourceUrl.TrimEnd('/'), applicationType, cancellationToken);
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                // Cancellation is excluded by the filter and propagates; any other error only
                // skips this application.
                _logger.LogWarning(ex, "Update download for {ApplicationType} failed", applicationType);
            }
        }
    }

    private async Task DownloadUpdateAsync(string sourceUrl, ApplicationType applicationType, CancellationToken cancellationToken)
    {
        // The OS short name picks the feed file; VelopackService looks up the same channel name
        // when reading these folders.
        var channel = VelopackRuntimeInfo.GetOsShortName(VelopackRuntimeInfo.SystemOs);
        var feedFileName = $"releases.{channel}.json";
        var appUrl = $"{sourceUrl}/{applicationType}";
        var appUpdateDirectory = Path.Join(_appHelperService.UpdatesDirectory, applicationType.ToString());
        Directory.CreateDirectory(appUpdateDirectory);

        using var httpClient = new HttpClient();

        var feedJson = await httpClient.GetStringAsync($"{appUrl}/{feedFileName}", cancellationToken);
        var feed = VelopackAssetFeed.FromJson(feedJson);

        foreach (var asset in feed.Assets.Where(a => a.Type == VelopackAssetType.Full))
        {
            // GetFileName drops any directory part of the feed's file name, so the package lands
            // directly in the application folder.
            var fileName = Path.GetFileName(asset.FileName);
            var filePath = Path.Join(appUpdateDirectory, fileName);
            // Only the size is compared; an existing file of the listed size is kept without
            // checking its content.
            if (File.Exists(filePath) && new FileInfo(filePath).Length == asset.Size)
            {
                continue;
            }

            // Downloading to a .partial file and then moving it into place means an interrupted
            // transfer never leaves a truncated package under the real name.
            var tempFilePath = filePath + ".partial";
            await using (var remote = await httpClient.GetStreamAsync($"{appUrl}/{Uri.EscapeDataString(fileName)}", cancellationToken))
            await using (var local = File.Create(tempFilePath))
            {
                await remote.CopyToAsync(local, cancellationToken);
            }
            File.Move(tempFilePath, filePath, overwrite: true);
            _logger.LogInformation("Downloaded update {FileName} for {ApplicationType}", fileName, applicationType);
        }

        // the feed goes last, so it only lists packages that are already here
        await File.WriteAllTextAsync(Path.Join(appUpdateDirectory, feedFileName), feedJson, cancellationToken);
    }
}
