/*
 * Describes how products map to the Artigos sheet for import and export. The column list pairs
 * each header with a product property, and GetAll supplies the products to export. Find matches an
 * imported row to an existing product by its Referencia cell. Save checks a batch for repeated
 * references before passing it to the product service.
 */
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.ImportExport.Configurations;

public class ProductConfiguration : MappingConfiguration<Product>
{
    public override string SheetLabel { get; } = "Artigos";
    private readonly IProductService _productService;

    public ProductConfiguration(IProductService productService)
    {
        _productService = productService;

        // Ativo defaults to true. Referencia is the only required column and is the key that both
        // Find and Save rely on.
        Mappings =
        [
            new MappingItem<Product>
            {
                ColumnHeader = "Referencia",
                ExportSelector = c => c.Reference,
                IsRequired = true
            },
            new MappingItem<Product>
            {
                ColumnHeader = "Nome",
                ExportSelector = c => c.Name
            },
            new MappingItem<Product>
            {
                ColumnHeader = "Referencia Alternativa",
                ExportSelector = c => c.AltReference
            },
            new MappingItem<Product>
            {
                ColumnHeader = "GTIN",
                ExportSelector = c => c.GTIN
            },
            new MappingItem<Product>
            {
                ColumnHeader = "Codigo de Barras",
                ExportSelector = c => c.Barcode
            },
            new MappingItem<Product>
            {
                ColumnHeader = "Dias de Validade",
                ExportSelector = c => c.ExpirationDays
            },
            new MappingItem<Product>
            {
                ColumnHeader = "Ativo",
                ExportSelector = c => c.IsActive,
                DefaultValue = true
            }
        ];
    }

    public override async Task<List<Product>> GetAll()
    {
        return await _productService.GetAllAsync(null, null, null, false);
    }

    public override async Task<Product?> Find(IDictionary<string, string> rowData)
    {
        // Get the reference value directly from the known column header
        var mappingItem = this.FindMappingByProperty<string>(x => x.Reference) ?? throw new InvalidOperationException("Reference mapping not found.");
        // The header comes from the mapping, so renaming the column keeps Find working. A missing
        // or blank cell returns null without a query. Example: a row with Referencia = A1 calls
        // FindByReferenceAsync(A1, EditIncludes).
        if (rowData.TryGetValue(mappingItem.ColumnHeader, out var referenceValue) && !string.IsNullOrWhiteSpace(referenceValue))
        {
            return await _productService.FindByReferenceAsync(referenceValue, ProductUtil.EditIncludes);
        }

        return null;
    }

    public override async Task<SaveManyResult> Save(List<Product> items)
    {
        // check duplicate Reference
        var references = items.GroupBy(p => p.Reference)
            .Where(g => g.Count() > 1)
            .Select(g => g.Key)
            .ToList();
        // Example: references A1, B2, A1 give the message Referencias duplicadas: A1, and nothing
        // in the batch is saved because SaveManyAsync is never reached. Two products with a null
        // reference also form a group and are reported.
        if (references.Count != 0) throw new Exception($"Referencias duplicadas: {string.Join(", ", references)}");

        return await _productService.SaveManyAsync(items);
    }
}
