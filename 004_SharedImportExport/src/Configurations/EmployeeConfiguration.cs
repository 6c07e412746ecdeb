/*
 * Maps Employee records to the Codigo, Nome, Email de Trabalho and Ativo columns for import and
 * export through the employee service. On import, Find matches each row to an existing employee by
 * its Codigo value. Save then checks the batch for repeated codes before handing it to the
 * service. Only Codigo is required.
 */
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.ImportExport.Configurations;

public class EmployeeConfiguration : MappingConfiguration<Employee>
{
    public override string SheetLabel { get; } = "Funcionários";
    private readonly IEmployeeService _employeeService;
    private readonly ICountryService _countryService;

    public EmployeeConfiguration(IEmployeeService employeeService, ICountryService countryService)
    {
        _employeeService = employeeService;
        _countryService = countryService;

        Mappings =
        [
            new MappingItem<Employee>
            {
                // Find locates this mapping through its Code selector, so the header text is read
                // from here rather than hard-coded.
                ColumnHeader = "Codigo",
                ExportSelector = c => c.Code,
                IsRequired = true
            },
            new MappingItem<Employee>
            {
                ColumnHeader = "Nome",
                ExportSelector = c => c.Name
            },
            new MappingItem<Employee>
            {
                ColumnHeader = "Email de Trabalho",
                ExportSelector = c => c.WorkEmail
            },
            new MappingItem<Employee>
            {
                ColumnHeader = "Ativo",
                ExportSelector = c => c.IsActive
            },
        ];
    }

    public override async Task<List<Employee>> GetAll()
    {
        var includes = Array.Empty<string>();
        return await _employeeService.GetAllAsync(includes, false);
    }

    public override async Task<Employee?> Find(IDictionary<string, string> rowData)
    {
        // Get the code value directly from the known column header
        var mappingItem = this.FindMappingByProperty<string>(x => x.Code) ?? throw new InvalidOperationException("Code mapping not found.");
        // A blank or missing code yields null, which makes the import create a new Employee.
        // Unlike the customer lookup, no related data is requested.
        if (rowData.TryGetValue(mappingItem.ColumnHeader, out var codeValue) && !string.IsNullOrWhiteSpace(codeValue))
        {
            return await _employeeService.FindByCodeAsync(codeValue);
        }

        return null;
    }

    public override async Task<SaveManyResult> Save(List<Employee> items)
    {
        // check duplicate Code
        var codes = items.GroupBy(p => p.Code)
            .Where(g => g.Count() > 1)
            .Select(g => g.Key)
            .ToList();
        // Duplicates are found with case-sensitive comparison. For example, E1, E2, E1 throws
        // 'Codigo duplicados: E1' and nothing reaches the service.
        if (codes.Count != 0) throw new Exception($"Codigo duplicados: {string.Join(", ", codes)}");

        return await _employeeService.SaveManyAsync(items);
    }
}
