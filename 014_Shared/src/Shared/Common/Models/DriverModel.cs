/*
 * Wraps a Driver entity in a model whose properties read from and write to that entity. Each write
 * goes through the base class's SetProperty, together with a setter for the entity field. The
 * employee and vehicle links are changed by assigning the Employee or Vehicle object, which also
 * copies its Id into the matching foreign key.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Models;

public class DriverModel : BaseEntityModel<Driver, DriverModel>, IFactory<Driver, DriverModel>
{
    public DriverModel() : this(new Driver())
    {
    }

    public DriverModel(Driver driver) : base(driver)
    {
    }

    /// <summary>
    /// Static factory required by IFactory, so generic code can build a model from an entity.
    /// </summary>
    public static DriverModel New(Driver e) => new(e);

    public Guid? Id => _entity.Id;

    public string Code
    {
        get => _entity.Code;
        set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
    }

    public string Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    public Guid? EmployeeId
    {
        get => _entity.EmployeeId;
        private set => SetProperty(_entity.EmployeeId, value, _entity, (u, n) => u.EmployeeId = n);
    }

    public Guid? VehicleId
    {
        get => _entity.VehicleId;
        private set => SetProperty(_entity.VehicleId, value, _entity, (u, n) => u.VehicleId = n);
    }

    public Employee? Employee
    {
        get => _entity.Employee;
        set
        {
            // The navigation is written first, then the key. Assigning null clears both, and an
            // Employee whose Id is null leaves EmployeeId null.
            SetProperty(_entity.Employee, value, _entity, (u, n) => u.Employee = n);
            EmployeeId = value?.Id;
        }
    }

    public Vehicle? Vehicle
    {
        get => _entity.Vehicle;
        set
        {
            SetProperty(_entity.Vehicle, value, _entity, (u, n) => u.Vehicle = n);
            VehicleId = value?.Id;
        }
    }
}
