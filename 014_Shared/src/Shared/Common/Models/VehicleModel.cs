/*
 * Wraps a Vehicle entity and exposes its fields as properties for reading and editing. Getters
 * read straight from the wrapped entity held in _entity. Setters call the inherited SetProperty
 * with the current value, the new value, the entity and a lambda that writes the field.
 */
using System;
using Shared.Common.Entities;

namespace Shared.Common.Models
{
    /// <summary>
    /// Represents a vehicle with its identifying and descriptive attributes.
    /// </summary>
    public class VehicleModel : BaseEntityModel<Vehicle, VehicleModel>, IFactory<Vehicle, VehicleModel>
    {
        /// <summary>
        /// Chains to the entity constructor with a new Vehicle, so a model built without arguments
        /// still has an entity to read and write.
        /// </summary>
        public VehicleModel() : this(new Vehicle())
        {
        }

        public VehicleModel(Vehicle vehicle) : base(vehicle) { }

        /// <summary>
        /// Static factory that lets generic code holding only the entity type build its model.
        /// </summary>
        public static VehicleModel New(Vehicle e) => new VehicleModel(e);
        /// <summary>
        /// Read-only: the model gives no way to change the entity's Id.
        /// </summary>
        public Guid? Id => _entity.Id;
        public string LicensePlate
        {
            get => _entity.LicensePlate;
            // The lambda is static and captures nothing; it gets the entity as u and the new value
            // as n.
            set => SetProperty(_entity.LicensePlate, value, _entity, static (u, n) => u.LicensePlate = n);
        }

        public string Model
        {
            get => _entity.Model;
            set => SetProperty(_entity.Model, value, _entity, static (u, n) => u.Model = n);
        }

        public DateTime? RegistrationDate
        {
            get => _entity.RegistrationDate;
            set => SetProperty(_entity.RegistrationDate, value, _entity, static (u, n) => u.RegistrationDate = n);
        }

        public DateTime? ModelYear
        {
            get => _entity.ModelYear;
            set => SetProperty(_entity.ModelYear, value, _entity, static (u, n) => u.ModelYear = n);
        }

        public string Color
        {
            get => _entity.Color;
            set => SetProperty(_entity.Color, value, _entity, static (u, n) => u.Color = n);
        }

        public int NumberOfSeats
        {
            get => _entity.NumberOfSeats;
            set => SetProperty(_entity.NumberOfSeats, value, _entity, static (u, n) => u.NumberOfSeats = n);
        }

        public int NumberOfDoors
        {
            get => _entity.NumberOfDoors;
            set => SetProperty(_entity.NumberOfDoors, value, _entity, static (u, n) => u.NumberOfDoors = n);
        }

        public bool IsActive
        {
            get => _entity.IsActive;
            set => SetProperty(_entity.IsActive, value, _entity, static (u, n) => u.IsActive = n);
        }
    }

}
