namespace Shared.Common.Dtos;

/// <summary>
/// DTO for semantic version.
/// </summary>
public class SemanticVersionDto
{
    /// <summary>
    /// Gets or sets the semantic version string (e.g. 1.2.3).
    /// Starts as an empty string rather than null.
    /// </summary>
    public string Version { get; set; } = string.Empty;
}
