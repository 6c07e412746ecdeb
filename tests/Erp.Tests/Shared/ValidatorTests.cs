/*
 * Runs the customer, unit-of-measure and product validators on entities built in memory. It checks
 * IsValid and the Reason text, which is matched on Portuguese field names. NewCustomer and Address
 * fill the fields the checks look at, so each test changes only the part it expects to be refused.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Validators;

namespace Erp.Tests.Shared;

public class ValidatorTests
{
    private static Customer NewCustomer(params CustomerAddress[] addresses) => new()
    {
        Code = "C1",
        VatNumber = "500000000",
        Name = "Mercado",
        Country = new Country(),
        CustomerAddresses = [.. addresses],
    };

    /// <summary>
    /// The name defaults to empty. A fiscal address passes without a name, but an unnamed shipping
    /// address makes the customer invalid in the test below.
    /// </summary>
    private static CustomerAddress Address(CustomerAddressTypeCode type, string name = "") => new()
    {
        CustomerAddressTypeCode = type,
        Name = name,
        Address = "Rua 1",
        City = "Leiria",
        PostalCode = "2400-000",
        Country = new Country(),
    };

    [Fact]
    public void Customer_needs_a_fiscal_address_and_valid_shipping_addresses()
    {
        var validator = new CustomerValidator();

        Assert.True(validator.Validate(NewCustomer(Address(CustomerAddressTypeCode.Fiscal))).IsValid);

        // A single named shipping address still fails, because there is no fiscal address.
        var noFiscal = validator.Validate(NewCustomer(Address(CustomerAddressTypeCode.Shipping, "Loja")));
        Assert.False(noFiscal.IsValid);
        Assert.Contains("Morada Fiscal", noFiscal.Reason);

        var unnamedShipping = validator.Validate(NewCustomer(Address(CustomerAddressTypeCode.Fiscal), Address(CustomerAddressTypeCode.Shipping)));
        Assert.False(unnamedShipping.IsValid);
        Assert.StartsWith("Morada de Entrega", unnamedShipping.Reason);
    }

    [Fact]
    public void Customer_without_vat_number_is_refused_first()
    {
        var customer = NewCustomer(Address(CustomerAddressTypeCode.Fiscal));
        // A VAT number of only whitespace on an otherwise valid customer; the reason must name
        // that field.
        customer.VatNumber = " ";

        Assert.Contains("Contribuinte", new CustomerValidator().Validate(customer).Reason);
    }

    [Fact]
    public void Simple_uom_needs_category_and_positive_factor_other_types_a_base_unit()
    {
        // A simple unit with a category but a zero factor is refused on the factor. Setting the
        // factor to 1 makes the same unit valid.
        var simple = new UOM { Name = "Quilo", Abbreviation = "kg", UomType = UOM.UomTypeEnum.Simple, Category = new UOMCategory(), Factor = 0m };
        Assert.Contains("Fator", UomValidator.Validate(simple).Reason);
        simple.Factor = 1m;
        Assert.True(UomValidator.Validate(simple).IsValid);

        // A product unit with no base unit set is refused on that field.
        var productUnit = new UOM { Name = "Caixa", Abbreviation = "cx", UomType = UomType.Product };
        Assert.Contains("Unidade Base", UomValidator.Validate(productUnit).Reason);
    }

    [Fact]
    public void Packaged_egg_with_an_alternative_unit_without_unit_is_refused_not_thrown()
    {
        // The ProductUom has a factor of 12 but no unit. The validator must report this through
        // Reason and must not throw on the missing unit.
        var unit = new UOM();
        var product = new Product
        {
            Name = "Ovos Classe M",
            ProductType = new ProductType { Code = "packagedegg" },
            UOM = unit,
            DefaultPurchaseUOM = unit,
            DefaultSalesUOM = unit,
            StockTrackingType = new StockTrackingType { Code = "lot" },
            ProductEggSizeMappings = [new ProductEggSizeMapping()],
            ProductUoms = [new ProductUom { ToBaseFactor = 12 }],
            ProductPackagings = [new ProductPackaging { Name = "Caixa 12", UOM = new UOM { Id = Guid.NewGuid() }, Quantity = 1 }],
        };

        var result = new ProductValidator().Validate(product);
        Assert.False(result.IsValid);
        Assert.Contains("Unidade", result.Reason);
    }
}
