/*
 * Handling unit criteria; both string members default to empty rather than null, unlike the
 * nullable series id.
 */
namespace Shared.Common.Filters;

public class HandlingUnitFilter : BaseEntityFilter
{
    public Guid? SeriesId { get; set; }
    public string HandlingUnitIdentifier { get; set; } = string.Empty;
    public string LabelCodeSearch { get; set; } = string.Empty;
}
