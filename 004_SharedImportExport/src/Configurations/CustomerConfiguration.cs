/*
 * Describes how Customer records map to spreadsheet columns for import and export, and reads and
 * saves them through the customer service. The constructor fixes the column list. GetAll supplies
 * the data for export. The import loop calls Find once per row to match an existing customer by
 * its Codigo value, then calls Save once with every row's entity. Codigo and NIF must be present
 * in the header and filled in each row.
 */
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.ImportExport.Configurations;

public class CustomerConfiguration : MappingConfiguration<Customer>
{
    public override string SheetLabel { get; } = "Clientes";
    private readonly ICustomerService _customerService;
    private readonly ICountryService _countryService;

    public CustomerConfiguration(ICustomerService customerService, ICountryService countryService)
    {
        _customerService = customerService;
        _countryService = countryService;

        // List order is the column order of exported sheets. Each selector reads the value on
        // export and also names the property written on import. On import, the Ativo default of
        // true is used only when the sheet has no Ativo column at all.
        Mappings =
        [
            new MappingItem<Customer>
            {
                // Find locates this mapping through its Code selector, so the header text can
                // change without touching Find.
                ColumnHeader = "Codigo",
                ExportSelector = c => c.Code,
                IsRequired = true
            },
            new MappingItem<Customer>
            {
                ColumnHeader = "NIF",
                ExportSelector = c => c.VatNumber,
                IsRequired = true
            },
            new MappingItem<Customer>
            {
                ColumnHeader = "Nome",
                ExportSelector = c => c.Name
            },
            new MappingItem<Customer>
            {
                ColumnHeader = "Telefone",
                ExportSelector = c => c.Phone
            },
            new MappingItem<Customer>
            {
                ColumnHeader = "Telemovel",
                ExportSelector = c => c.Mobile
            },
            new MappingItem<Customer>
            {
                ColumnHeader = "Email",
                ExportSelector = c => c.Email
            },
            new MappingItem<Customer>
            {
                ColumnHeader = "CAE",
                ExportSelector = c => c.CAE
            },
            new MappingItem<Customer>
            {
                ColumnHeader = "Ativo",
                ExportSelector = c => c.IsActive,
                DefaultValue = true
            }
        ];
    }

    public override async Task<List<Customer>> GetAll()
    {
        var includes = new[] { "Country", "CustomerAddresses.Country" };
        return await _customerService.GetAllAsync(null, null, includes, false);
    }

    public override async Task<Customer?> Find(IDictionary<string, string> rowData)
    {
        // Get the code value directly from the known column header
        var mappingItem = this.FindMappingByProperty<string>(x => x.Code) ?? throw new InvalidOperationException("Code mapping not found.");
        // A blank or missing code returns null, so the import creates a new Customer for that row.
        // A filled code looks the customer up together with its addresses.
        if (rowData.TryGetValue(mappingItem.ColumnHeader, out var codeValue) && !string.IsNullOrWhiteSpace(codeValue))
        {
            return await _customerService.FindByCodeAsync(codeValue, [nameof(Customer.CustomerAddresses)]);
        }

        return null;
    }

    public override async Task<SaveManyResult> Save(List<Customer> items)
    {
        // check duplicate Code
        var codes = items.GroupBy(p => p.Code)
            .Where(g => g.Count() > 1)
            .Select(g => g.Key)
            .ToList();
        // Rejects the whole batch before anything is saved. For example, codes A, B, A give
        // 'Codigo duplicados: A'. The comparison is case-sensitive, so 'a' and 'A' are not
        // duplicates.
        if (codes.Count != 0) throw new Exception($"Codigo duplicados: {string.Join(", ", codes)}");

        return await _customerService.SaveManyAsync(items);
    }
}
