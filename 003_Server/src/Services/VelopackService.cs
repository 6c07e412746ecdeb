using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Velopack;
using Velopack.Logging;
using Velopack.Sources;

namespace Shared.Common.Services;

/// <summary>
/// Reads the update packages the server holds for each application (UpdatesDirectory/{ApplicationType}).
/// </summary>
public class VelopackService(IAppHelperService appHelperService)
{
    private readonly IAppHelperService _appHelperService = appHelperService;

    /// <summary>
    /// The newest full package held for the application, or null when there is none.
    /// </summary>
    public async Task<VelopackAsset?> GetLatestUpdatePackage(ApplicationType applicationType)
    {
        var appUpdateDirectory = Path.Join(_appHelperService.UpdatesDirectory, applicationType.ToString());
        if (!Directory.Exists(appUpdateDirectory))
        {
            return null;
        }

        SimpleFileSource source = new(new DirectoryInfo(appUpdateDirectory));

        var feed = await source.GetReleaseFeed(NullVelopackLogger.Instance, null,
            VelopackRuntimeInfo.GetOsShortName(VelopackRuntimeInfo.SystemOs));

        return feed.Assets
            .Where(r => r.Type == VelopackAssetType.Full)
            .MaxBy(x => x.Version);
    }
}
