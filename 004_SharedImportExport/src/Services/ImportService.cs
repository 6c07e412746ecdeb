/*
 * Reads the first worksheet of an .xlsx stream into entities using a type's mapping configuration,
 * then saves them in one batch. Row 1 supplies the headers, and required columns and fields are
 * checked. Each following row is matched to an existing entity through Find, or started as a new
 * one, then filled column by column. Reading stops at the first all-blank row, and any error
 * throws before Save runs.
 */
using ClosedXML.Excel;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;

namespace Shared.ImportExport.Services;
public class ImportService(
    MappingProvider mappingProvider)
{
    private readonly MappingProvider _mappingProvider = mappingProvider;

    public virtual async Task<SaveManyResult> ImportFromXlsxAsync<T>(Stream stream)
        where T : BaseEntity, new()
    {
        var mappingConfig = _mappingProvider.GetMappingConfiguration<T>();

        // Headers are trimmed and matched case-insensitively, so ' codigo ' in the file satisfies
        // a 'Codigo' mapping. Two headers that are equal under that comparison make ToDictionary
        // throw.
        using var workbook = new XLWorkbook(stream);
        // Get first worksheet regardless of its name
        var worksheet = workbook.Worksheets.FirstOrDefault() ?? throw new InvalidOperationException("No worksheet found");

        // Get headers with trimming
        var headerDictionary = worksheet.Row(1)
            .CellsUsed()
            .ToList()
            .Select(c => (Header: c.GetString().Trim(), Index: c.Address.ColumnNumber))
            .ToDictionary(h => h.Header, h => h.Index, StringComparer.OrdinalIgnoreCase); // Ignore case sensitivity

        // Verify required columns exist with correct names
        foreach (var mapping in mappingConfig.GetRequiredMappings())
        {
            if (!headerDictionary.ContainsKey(mapping.ColumnHeader))
                throw new InvalidOperationException(
                    $"Required column '{mapping.ColumnHeader}' not found in Excel file.");
        }

        // Process data rows
        var itemsToSave = new List<T>();
        var rowIndex = 2;
        while (true)
        {
            // Reads every header column, mapped or not, so a row counts as empty only when all of
            // them are blank. A blank row in the middle of the sheet ends the import, and later
            // rows are ignored.
            var rowData = headerDictionary.ToDictionary(kvp => kvp.Key, kvp => worksheet.Cell(rowIndex, kvp.Value).GetString(), StringComparer.OrdinalIgnoreCase);

            // Check if row is empty
            if (rowData.Values.All(string.IsNullOrWhiteSpace)) break;

            // Verify required fields are filled
            foreach (var mapping in mappingConfig.GetRequiredMappings())
            {
                // Row numbers in the message are sheet rows, starting at 2 for the first data row.
                if (!rowData.TryGetValue(mapping.ColumnHeader, out var value) || string.IsNullOrWhiteSpace(value))
                    throw new InvalidOperationException($"Required field '{mapping.ColumnHeader}' is not filled in row {rowIndex}.");
            }

            // Find returns the existing entity to update, or null, in which case a new one is
            // created with default values.
            var entity = await mappingConfig.Find(rowData) ?? new T();

            // Process each mapping
            foreach (var mapping in mappingConfig.Mappings)
            {
                if (!headerDictionary.TryGetValue(mapping.ColumnHeader, out var columnIndex))
                {
                    // DefaultValue applies only when the whole column is absent from the sheet. A
                    // present but blank cell goes through the normal setter instead.
                    if (mapping.DefaultValue != null)
                    {
                        SetPropertyDirect(mapping, entity, mapping.DefaultValue);
                    }
                    continue;
                }

                var cellValue = worksheet.Cell(rowIndex, columnIndex).GetString();
                // A custom PropertySetter receives the raw cell text and replaces the
                // reflection-based assignment.
                if (mapping.PropertySetter != null)
                {
                    await mapping.PropertySetter(entity, cellValue);
                }
                else
                {
                    SetProperty(mapping, entity, cellValue);
                }
            }

            itemsToSave.Add(entity);
            rowIndex++;
        }

        return await mappingConfig.Save(itemsToSave);
    }

    static protected void SetProperty<T>(MappingItem<T> mapItem, T entity, string cellValue) where T : BaseEntity, new()
    {
        object value = cellValue;

        // extract PropertyInfo from ExportSelector
        MemberExpression? rootBody = mapItem.ExportSelector.Body as MemberExpression;
        if (rootBody == null &&mapItem.ExportSelector.Body is UnaryExpression unary && unary.Operand is MemberExpression operand)
            rootBody = operand;

        // When the selector is not a property access, nothing is assigned and no error is raised.
        PropertyInfo? property = rootBody?.Member as PropertyInfo;

        if (property is not null) 
        {
            try
            {
                // Converter o valor se necessário
                object? convertedValue = value;
                if (property.PropertyType != typeof(string))
                {
                    // Blank cells become null for non-string properties. Otherwise
                    // Convert.ChangeType parses the text using the current culture, for example
                    // '42' into an int 42 or 'True' into a bool.
                    convertedValue = string.IsNullOrWhiteSpace(cellValue) ? null : Convert.ChangeType(value, property.PropertyType);
                }
                property.SetValue(entity, convertedValue);
            }
            catch (Exception ex)
            {
                // A conversion or assignment failure is rethrown with the property name and raw
                // value, which aborts the whole import.
                throw new InvalidOperationException($"Error setting property '{property.Name}' with value '{value}': {ex.Message}");
            }
        }
    }

    static protected void SetPropertyDirect<T>(MappingItem<T> mapItem, T entity, object value) where T : BaseEntity, new()
    {
        // MemberExpression para extrair a PropertyInfo
        MemberExpression? rootBody = mapItem.ExportSelector.Body as MemberExpression;
        if (rootBody == null && mapItem.ExportSelector.Body is UnaryExpression unary && unary.Operand is MemberExpression operand)
            rootBody = operand;

        // rootBody.Member é o PropertyInfo da propriedade
        PropertyInfo? property = rootBody?.Member as PropertyInfo;

        if (property is not null)
        {
            try
            {
                // Define o valor diretamente, sem conversão
                if (property.PropertyType == value.GetType())
                {
                    // Assigns only when the property's type equals the value's runtime type
                    // exactly, for example a bool default on a bool property. Any other
                    // combination is skipped without error.
                    property.SetValue(entity, value);
                }
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"Error setting property '{property.Name}' with value '{value}': {ex.Message}");
            }
        }
    }
}
