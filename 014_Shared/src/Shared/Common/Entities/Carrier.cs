/*
 * Describes a carrier record built on BaseDbEntity, with a code, name, VAT number, contact
 * details, a carrier type and an active flag. It has two separate country links, CountryId with
 * Country and AddressCountryId with AddressCountry, so the carrier's country and its postal
 * address country can differ.
 */
using Shared.Common.Enums;

namespace Shared.Common.Entities
{
    public class Carrier : BaseDbEntity
    {
        /// <summary>
        /// Code and Name start as null despite their non-nullable type, unlike the other strings,
        /// which start empty.
        /// </summary>
        public string Code { get; set; } = null!;
        public Guid? CountryId { get; set; }
        public string VatNumber { get; set; } = string.Empty;
        public string Name { get; set; } = null!;
        public CarrierTypeCode CarrierTypeCode { get; set; }
        public string Address { get; set; } = string.Empty;
        public string Address2 { get; set; } = string.Empty;
        public string City { get; set; } = string.Empty;
        public string PostalCode { get; set; } = string.Empty;
        public Guid? AddressCountryId { get; set; }
        public string Phone { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public string Gln { get; set; } = string.Empty;
        public bool IsActive { get; set; }
        public string? Description { get; set; }

        public Country? Country { get; set; }
        public Country? AddressCountry { get; set; }
    }
}
