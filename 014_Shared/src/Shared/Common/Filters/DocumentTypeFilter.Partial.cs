/*
 * Adds nullable organization and active-state criteria to the document type filter.
 */
namespace Shared.Common.Filters;

public partial record DocumentTypeFilter
{
    public Guid? OrganizationId { get; set; }
    public bool? IsActive { get; set; }
}
