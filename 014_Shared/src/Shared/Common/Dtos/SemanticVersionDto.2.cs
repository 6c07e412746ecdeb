namespace Shared.Common.Dtos;

public class SemanticVersionDto
{
    /// <summary>
    /// Starts as an empty string rather than null.
    /// </summary>
    public string Version { get; set; } = string.Empty;
}
