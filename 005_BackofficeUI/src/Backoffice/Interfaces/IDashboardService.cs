using Backoffice.ValueObjects;

namespace Backoffice.Interfaces;

/// <summary>
/// Gathers the dashboard's counters and lists in one snapshot.
/// </summary>
public interface IDashboardService
{
    Task<DashboardSnapshot> GetSnapshotAsync();
}
