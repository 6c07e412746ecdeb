/*
 * Defines the Fornecedores sheet for supplier import and export. Columns map headers to supplier
 * properties, and exported suppliers are loaded with their Country. Find matches an imported row
 * to an existing supplier through its Codigo cell. Save refuses a batch in which a code repeats,
 * before the supplier service stores anything.
 */
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.ImportExport.Configurations;

public class SupplierConfiguration : MappingConfiguration<Supplier>
{
    public override string SheetLabel { get; } = "Fornecedores";
    private readonly ISupplierService _supplierService;

    public SupplierConfiguration(ISupplierService supplierService)
    {
        _supplierService = supplierService;

        // Codigo is the only required column and identifies a supplier; Ativo falls back to true.
        Mappings =
        [
            new MappingItem<Supplier>
            {
                ColumnHeader = "Codigo",
                ExportSelector = c => c.Code,
                IsRequired = true
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "NIF",
                ExportSelector = c => c.VatNumber
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "Nome",
                ExportSelector = c => c.Name
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "Morada",
                ExportSelector = c => c.Address
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "Codigo Postal",
                ExportSelector = c => c.PostalCode
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "Localidade",
                ExportSelector = c => c.City
            },
            new MappingItem<Supplier>
            {
                ColumnHeader = "Ativo",
                ExportSelector = c => c.IsActive,
                DefaultValue = true
            }
        ];
    }

    public override async Task<List<Supplier>> GetAll()
    {
        var includes = new[] { "Country" };
        return await _supplierService.GetAllAsync(null, null, includes, false);
    }

    public override async Task<Supplier?> Find(IDictionary<string, string> rowData)
    {
        // Get the code value directly from the known column header
        var mappingItem = this.FindMappingByProperty<string>(x => x.Code) ?? throw new InvalidOperationException("Code mapping not found.");
        // The cell is looked up under whatever header the Code mapping carries. When the cell is
        // absent or whitespace, no query runs and null is returned. If no mapping selects Code,
        // InvalidOperationException is thrown before any lookup.
        if (rowData.TryGetValue(mappingItem.ColumnHeader, out var codeValue) && !string.IsNullOrWhiteSpace(codeValue))
        {
            return await _supplierService.FindByCodeAsync(codeValue, SupplierUtil.EditIncludes);
        }

        return null;
    }

    public override async Task<SaveManyResult> Save(List<Supplier> items)
    {
        // check duplicate Code
        var codes = items.GroupBy(p => p.Code)
            .Where(g => g.Count() > 1)
            .Select(g => g.Key)
            .ToList();
        // Codes are compared with default string equality, so C1 and c1 count as different. A
        // batch of C1, C2, C1 throws listing C1 before anything is saved.
        if (codes.Count != 0) throw new Exception($"Codigo duplicados: {string.Join(", ", codes)}");

        return await _supplierService.SaveManyAsync(items);
    }
}
