namespace Shared.Common.Entities;

/// <summary>
/// A report layout file; Id is its path relative to the reports folder ("typeId/name.frx").
/// Content is only filled when asked for.
/// </summary>
public class ReportFile
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string ReportTypeId { get; set; } = string.Empty;
    public DateTime LastModified { get; set; }
    public long Size { get; set; }
    public byte[]? Content { get; set; }

    /// <summary>
    /// Internal reports are the ones whose name starts with '_' (see ReportFileDisplay): shipped, not edited.
    /// </summary>
    public bool IsInternal => Name.StartsWith('_');
}
