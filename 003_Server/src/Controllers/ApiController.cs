/*
 * Serves the newest full Velopack package for an application type as a binary download from GET
 * api/update/{applicationType}/{version?}. The type names a subfolder of the updates directory.
 * That folder's release feed for the current OS is read, the highest-version full asset is chosen,
 * and its file is streamed back. Each derived path goes through IsInsideDirectory, so neither the
 * route value nor a file name from the feed can reach outside its folder. Every failure returns
 * the same 404 message.
 */
using Microsoft.AspNetCore.Mvc;
using Shared.Common.Interfaces;
using Velopack.Sources;
using Velopack;
using Velopack.Logging;

namespace Server.Controllers;

[Route("api/update")]
[ApiController]
public class ApiController(IAppHelperService appHelperService, ILogger<ApiController> logger) : Controller
{
    private readonly IAppHelperService _appHelperService = appHelperService;
    private readonly ILogger<ApiController> _logger = logger;

    [HttpGet("{applicationType}/{version?}")]
    public async Task<IActionResult> DownloadUpdate(string applicationType, string? version)
    {
        var runtimeVersion = _appHelperService.RuntimeVersion;

        var appUpdateDirectory = Path.Join(_appHelperService.UpdatesDirectory, applicationType.ToString());

        // For example, an applicationType of ".." resolves to the parent of the updates directory
        // and is rejected here.
        if (!IsInsideDirectory(_appHelperService.UpdatesDirectory, appUpdateDirectory))
        {
            return NotFound("Update file for " + applicationType + " was not found.");
        }

        SimpleFileSource source = new(new DirectoryInfo(appUpdateDirectory));

        var veloUpdate = await source.GetReleaseFeed(NullVelopackLogger.Instance, null,
            VelopackRuntimeInfo.GetOsShortName(VelopackRuntimeInfo.SystemOs));
        
        // Only full packages are considered, and MaxBy returns null when there are none.
        var featureRelease = veloUpdate.Assets
                                 .Where(r => r.Type == VelopackAssetType.Full)
                                 .MaxBy(x => x.Version);

        if (featureRelease == null)
        {
            return NotFound("Update file for " + applicationType + " was not found.");
        }

        var updatePackageFilePath = Path.Join(appUpdateDirectory, featureRelease.FileName);

        // The file name comes from the feed, so it is checked for containment and existence before
        // it is served.
        if (!IsInsideDirectory(appUpdateDirectory, updatePackageFilePath) ||
            !System.IO.File.Exists(updatePackageFilePath))
        {
            return NotFound("Update file for " + applicationType + " was not found.");
        }

        var mimeType = "application/octet-stream"; // Generic binary type for unknown files
        var fileName = Path.GetFileName(updatePackageFilePath);

        return PhysicalFile(updatePackageFilePath, mimeType, fileName);
    }

    private static bool IsInsideDirectory(string baseDirectory, string path)
    {
        var basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
        // The trailing separator stops a sibling such as "updates-old" from matching the base
        // "updates". It also means the base directory itself does not count as inside.
        basePath = Path.TrimEndingDirectorySeparator(basePath) + Path.DirectorySeparatorChar;
        var fullPath = Path.GetFullPath(path);
        // The ordinal comparison is case-sensitive even on case-insensitive file systems.
        return fullPath.StartsWith(basePath, StringComparison.Ordinal);
    }
}
