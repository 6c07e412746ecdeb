/*
 * Maps Driver records to a two-column sheet, Nome and Ativo, with no required columns. Export and
 * save go straight to the driver service.
 */
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.ImportExport.Configurations;

public class DriverConfiguration : MappingConfiguration<Driver>
{
    public override string SheetLabel { get; } = "Motoristas";
    private readonly IDriverService _driverService;

    public DriverConfiguration(IDriverService driverService)
    {
        _driverService = driverService;

        Mappings =
        [
            new MappingItem<Driver>
            {
                ColumnHeader = "Nome",
                ExportSelector = c => c.Name
            },
            new MappingItem<Driver>
            {
                ColumnHeader = "Ativo",
                ExportSelector = c => c.IsActive
            },

        ];
    }

    public override async Task<List<Driver>> GetAll()
    {
        return await _driverService.GetAllAsync(null, false);
    }

    /// <summary>
    /// Never matches an existing record, so every imported row becomes a new Driver rather than
    /// updating one.
    /// </summary>
    public override async Task<Driver?> Find(IDictionary<string, string> rowData)
    {
        // Awaits an already completed task only so the async method contains an await.
        await Task.CompletedTask;
        return null;
    }

    public override async Task<SaveManyResult> Save(List<Driver> items)
    {
        return await _driverService.SaveManyAsync(items);
    }
}
