/*
 * Maps vehicles to the Viaturas sheet for import and export. Columns pair headers with vehicle
 * properties, and Find matches an imported row to a stored vehicle by its Matricula cell. Save
 * rejects a batch containing a repeated plate before handing it to the vehicle service.
 */
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.ImportExport.Configurations;

public class VehicleConfiguration : MappingConfiguration<Vehicle>
{
    public override string SheetLabel { get; } = "Viaturas";
    private readonly IVehicleService _vehicleService;

    public VehicleConfiguration(IVehicleService vehicleService)
    {
        _vehicleService = vehicleService;

        // Matricula is required and is the lookup key; Ativo defaults to true.
        Mappings =
        [
            new MappingItem<Vehicle>
            {
                ColumnHeader = "Matricula",
                ExportSelector = c => c.LicensePlate,
                IsRequired = true
            },
            new MappingItem<Vehicle>
            {
                ColumnHeader = "Modelo",
                ExportSelector = c => c.Model
            },
            new MappingItem<Vehicle>
            {
                ColumnHeader = "Cor",
                ExportSelector = c => c.Color
            },
            new MappingItem<Vehicle>
            {
                ColumnHeader = "Lugares",
                ExportSelector = c => c.NumberOfSeats
            },
            new MappingItem<Vehicle>
            {
                ColumnHeader = "Portas",
                ExportSelector = c => c.NumberOfDoors
            },
            new MappingItem<Vehicle>
            {
                ColumnHeader = "Ativo",
                ExportSelector = c => c.IsActive,
                DefaultValue = true
            }
        ];
    }

    public override async Task<List<Vehicle>> GetAll()
    {
        return await _vehicleService.GetAllAsync(null, false);
    }

    public override async Task<Vehicle?> Find(IDictionary<string, string> rowData)
    {
        // Get the license plate value directly from the known column header
        var mappingItem = this.FindMappingByProperty<string>(x => x.LicensePlate) ?? throw new InvalidOperationException("License plate mapping not found.");
        // A missing or blank Matricula cell gives null without a query. Otherwise the plate is
        // looked up with no includes, for example 12-AB-34 becomes
        // FindByLicensePlateAsync(12-AB-34, null).
        if (rowData.TryGetValue(mappingItem.ColumnHeader, out var licensePlateValue) && !string.IsNullOrWhiteSpace(licensePlateValue))
        {
            return await _vehicleService.FindByLicensePlateAsync(licensePlateValue, null);
        }

        return null;
    }

    public override async Task<SaveManyResult> Save(List<Vehicle> items)
    {
        // check duplicate license plates
        var licensePlates = items.GroupBy(p => p.LicensePlate)
            .Where(g => g.Count() > 1)
            .Select(g => g.Key)
            .ToList();
        // Plates AA, BB, AA throw Matriculas duplicadas: AA, and the service is never called.
        if (licensePlates.Count != 0) throw new Exception($"Matriculas duplicadas: {string.Join(", ", licensePlates)}");

        return await _vehicleService.SaveManyAsync(items);
    }
}
