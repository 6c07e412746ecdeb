/*
 * Release entry with a version number, a DateOnly release date, a description and an Applied flag.
 */
namespace Shared.Common.Entities;

public class VersionInfo : BaseDbEntity
{
    public string VersionNumber { get; set; } = string.Empty;
    public DateOnly ReleaseDate { get; set; }
    public string Description { get; set; } = string.Empty;
    public bool Applied { get; set; }
}
