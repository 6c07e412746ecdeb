/*
 * Postal address fields for printed documents, used as the delivery address on a document header.
 */
namespace Shared.Common.Dtos.Print;

public class AddressPrintDto
{
    public required string Street { get; set; }
    public required string City { get; set; }
    public required string PostalCode { get; set; }
    public required string CountryName { get; set; }
}
