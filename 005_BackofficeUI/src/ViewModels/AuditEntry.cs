/*
 * Immutable record holding a timestamp, user name, action and details text.
 */
namespace Backoffice.UI.ViewModels;

public sealed record AuditEntry(
    DateTimeOffset Timestamp,
    string UserName,
    string Action,
    string Details);
