namespace Backoffice.ValueObjects;

/// <summary>
/// A message the dashboard lists among its alerts.
/// </summary>
public sealed class DashboardAlert
{
    public string Message { get; init; } = string.Empty;
}
