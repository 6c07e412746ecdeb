/*
 * Builds .xlsx workbooks from a type's mapping configuration: one sheet named by SheetLabel, a
 * styled header row from the column headers, and one row per entity from the compiled selectors.
 * Full exports load entities through the configuration's GetAll. Templates pass an empty list, so
 * only headers are written. The filename helpers derive names from the same label.
 */
using ClosedXML.Excel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.ImportExport.Services;

public class ExportService(MappingProvider mappingProvider)
{
    private readonly MappingProvider _mappingProvider = mappingProvider;

    public bool CanExport<T>()
    {
        return _mappingProvider.HasMappingConfiguration<T>();
    }

    public string GetDefaultExportFilename<T>()
    {
        var config = _mappingProvider.GetMappingConfiguration<T>();
        // Uses local time and produces the label, an underscore and the date as eight digits, for
        // example Clientes_ followed by yyyyMMdd.
        return $"{config.SheetLabel}_{DateTime.Now:yyyyMMdd}";
    }

    public string GetDefaultTemplateFilename<T>()
    {
        var config = _mappingProvider.GetMappingConfiguration<T>();
        return $"{config.SheetLabel}_modelo";
    }

    public async Task<byte[]> ExportTemplateToXlsxAsync<T>()
    {
        return await ExportToXlsxAsync(new List<T>());
    }

    public async Task<byte[]> ExportAllToXlsxAsync<T>()
    {
        var config = _mappingProvider.GetMappingConfiguration<T>();

        // Get all entities
        var allEntities = await config.GetAll();

        return await ExportToXlsxAsync(allEntities);
    }

    protected async Task<byte[]> ExportToXlsxAsync<T>(List<T> entities)
    {
        var config = _mappingProvider.GetMappingConfiguration<T>();

        using var workbook = new XLWorkbook();
        var worksheet = workbook.Worksheets.Add(config.SheetLabel);

        // Selectors are compiled once per export and indexed in step with Mappings, so column
        // index i always uses mapping i's selector.
        var compiledExportSelectors =
            config.Mappings
                .Select(m => m.ExportSelector.Compile()).ToList();

        // header
        for (var index = 0; index < config.Mappings.Count; index++)
        {
            var mapItem = config.Mappings[index];
            var headerCell = worksheet.Cell(1, index + 1);
            headerCell.Value = mapItem.ColumnHeader;

            headerCell.Style.Fill.PatternType = XLFillPatternValues.Solid;
            headerCell.Style.Fill.BackgroundColor = XLColor.FromColor(Color.FromArgb(184, 204, 228));
            headerCell.Style.Font.Bold = true;
        }

        // rows
        var currentRow = 2;
        foreach (var entity in entities)
        {
            for (var index = 0; index < config.Mappings.Count; index++)
            {
                var dataCell = worksheet.Cell(currentRow, index + 1);
                var cellValue = compiledExportSelectors[index](entity);
                // Numbers, booleans and dates keep their cell type. Anything else, including long
                // or Guid, is written as text, and null becomes an empty string.
                dataCell.Value = cellValue switch
                {
                    int intValue => intValue,
                    bool boolValue => boolValue,
                    DateTime dateValue => dateValue,
                    decimal decimalValue => decimalValue,
                    double doubleValue => doubleValue,
                    float floatValue => floatValue,
                    _ => cellValue?.ToString() ?? string.Empty
                };
                dataCell.Style.Alignment.WrapText = false;
            }
            currentRow++;
        }

        // Column widths are fitted after all rows are written so they reflect the data. The
        // workbook is then serialized to bytes.
        worksheet.Columns().AdjustToContents();
        await using var memoryStream = new MemoryStream();
        workbook.SaveAs(memoryStream);
        return memoryStream.ToArray();
    }
}
