/*
 * Document type filter criteria, holding only a nullable active flag.
 */
namespace Shared.Common.Filters;

public class DocumentTypeFilter : BaseEntityFilter
{
    public bool? IsActive { get; set; }
}
