namespace Shared.Common.Services;

/// <summary>
/// Registered by the server and the barn terminal; no caller uses a member of it yet.
/// </summary>
public class SeriesHelperService
{
}
