/*
 * Carries criteria for searching documents: an id list, document type, status inclusion and
 * exclusion lists, series, origin and destination locations, supplier, customer, egg grader,
 * several dates and origin document ids. Every member is nullable, so a new instance starts with
 * no criteria set and a caller fills in only those it needs.
 */
namespace Shared.Common.Filters;

public class DocumentFilter : BaseEntityFilter
{
    public List<Guid>? Ids { get; set; }
    public Guid? DocumentTypeId { get; set; }
    public List<Guid>? DocumentStatusIds { get; set; }
    public List<Guid>? ExcludedDocumentStatusIds { get; set; }
    public Guid? SeriesId { get; set; }
    public Guid? OriginLocationId { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public Guid? SupplierId { get; set; }
    public Guid? CustomerId { get; set; }
    public Guid? EggGraderId { get; set; }
    public DateTime? Date { get; set; }
    public DateTime? MaxDate { get; set; }
    public DateTime? ShipmentDate { get; set; }
    public DateTime? MinPromisedDeliveryDate { get; set; }
    public DateTime? PromisedDeliveryDate { get; set; }
    public List<Guid>? OriginDocumentIds { get; set; }
}
