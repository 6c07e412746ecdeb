/*
 * Checks the server's release and cache operations. One test compares the hub's version with the
 * runtime version and downloads an update package placed with its release feed in the updates
 * folder; the other sets a terminal's JalmeRel packaging print flag twice and reads it back after
 * the server cache is cleared.
 */
using System.Net;
using System.Security.Cryptography;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Velopack;

namespace Erp.Tests.Server;

[Collection(ServerCollection.Name)]
public class ReleaseAndCacheTests(ServerFixture server)
{
    // the server's version on the hub and an update package served from the updates folder
    [Fact]
    public async Task Server_version_and_update_package_download()
    {
        Assert.Equal(server.AppHelper.RuntimeVersion.ToFullString(), (await server.Hub.Release_GetServerVersionAsync()).Version);

        // The package and its feed go in a folder named after the package id, the name the
        // download URL ends in.
        var directory = Directory.CreateDirectory(Path.Combine(server.AppHelper.UpdatesDirectory, "BarnEntry")).FullName;
        byte[] package = "nupkg"u8.ToArray();
        const string fileName = "BarnEntry-2.0.0-full.nupkg";
        await File.WriteAllBytesAsync(Path.Combine(directory, fileName), package);
        var channel = VelopackRuntimeInfo.GetOsShortName(VelopackRuntimeInfo.SystemOs);
        // The feed, named for the current OS channel, lists one full asset whose SHA1 and size are
        // computed from the same bytes.
        await File.WriteAllTextAsync(Path.Combine(directory, $"releases.{channel}.json"),
            $$"""{"Assets":[{"PackageId":"BarnEntry","Version":"2.0.0","Type":"Full","FileName":"{{fileName}}","SHA1":"{{Convert.ToHexString(SHA1.HashData(package))}}","Size":{{package.Length}}}]}""");

        var download = await server.Http.GetAsync("/api/update/BarnEntry");
        Assert.Equal(HttpStatusCode.OK, download.StatusCode);
        Assert.Equal(package, await download.Content.ReadAsByteArrayAsync());
    }

    // JalmeRel print settings are written only where they change, and read back after a cache clear
    [Fact]
    public async Task JalmeRel_print_settings_change_and_read_back_after_cache_clear()
    {
        var terminalId = await server.Hub.Terminal_AddAsync(new Terminal { Code = "JR", Name = "Calibradora", TerminalTypeId = TerminalType.FixedId });
        var request = new JalmeRelPackagingPrintSettingsUpdateRequest
        {
            Terminals = [new() { TerminalId = terminalId, IsJalmeRelPackagingPrintActive = true }]
        };

        Assert.Equal([terminalId], (await server.Hub.JalmeRel_UpdatePackagingPrintSettingsAsync(request)).UpdatedTerminalIds);
        // The same request again changes nothing, so no terminal is reported as updated.
        Assert.Empty((await server.Hub.JalmeRel_UpdatePackagingPrintSettingsAsync(request)).UpdatedTerminalIds);

        // After the cache is cleared the flag must still read true, showing it was stored and not
        // only cached.
        await server.Hub.Cache_ClearServerCacheAsync();
        Assert.True((await server.Hub.Terminal_FindByIdAsync(terminalId))!.IsJalmeRelPackagingPrintActive);
    }
}
