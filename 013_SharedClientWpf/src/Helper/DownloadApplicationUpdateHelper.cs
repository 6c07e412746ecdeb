using Shared.Client.Services;
using Shared.Client.Wpf.Dialogs;

namespace Shared.Client.Wpf.Helper;

/// <summary>
/// Downloads this application's update package from the server behind a progress dialog.
/// </summary>
public class DownloadApplicationUpdateHelper(ApiReleaseService releaseService)
{
    private readonly ApiReleaseService _releaseService = releaseService;

    /// <summary>
    /// The downloaded package's path; null when the download failed or was cancelled.
    /// </summary>
    public Task<string?> DownloadApplicationUpdateAsync()
    {
        var progressDialog = TerminalGenericProgressDialog.Create(
            (progress, cancellationToken) => _releaseService.DownloadApplicationUpdate(progress, cancellationToken));
        progressDialog.Message = "A transferir atualização...";
        progressDialog.IsClosable = false;

        if (progressDialog.ShowDialog() != true)
            return Task.FromResult<string?>(null);

        return Task.FromResult(progressDialog.GetResult<string>());
    }
}
