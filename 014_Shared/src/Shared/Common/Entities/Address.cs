/*
 * A stored postal address. The country is optional, referenced by CountryId, and Country is its
 * navigation property.
 */
namespace Shared.Common.Entities;

public class Address : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
    public string Street { get; set; } = string.Empty;
    public string City { get; set; } = string.Empty;
    public string PostalCode { get; set; } = string.Empty;
    public Guid? CountryId { get; set; }

    public Country? Country { get; set; }
}
