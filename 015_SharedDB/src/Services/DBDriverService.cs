/*
 * Persists Driver records. AddAsync and UpdateAsync both go through _saveAsync, which folds the
 * Employee and Vehicle objects into their id fields and then adds or updates the driver inside a
 * database transaction. The public method raises a created or updated entity event carrying the
 * saved id only after that transaction commits, so a failed save raises no event. FindByCodeAsync
 * adds a lookup by Code.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.DB.Services;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBDriverService : DBBaseEntityService<Driver>, IDriverService
    {
        private readonly IDriverRepository _driverRepository;

        public DBDriverService(AppDbContext dbContext, IDriverRepository driverRepository, IEntityEventStore entityEventStore) : base(dbContext, driverRepository, entityEventStore)
        {
            _driverRepository = driverRepository;
        }

        public async Task<Driver> FindByCodeAsync(string code, string[]? includes = null)
        {
            return await _driverRepository.FindByAsync(e => e.Code, code, includes);
        }

        public override async Task<Guid> AddAsync(Driver driver)
        {
            var id = await _saveAsync(driver);
            await _entityEventStore.Raise(new EntityCreatedEvent<Driver, Guid>(id));
            return id;
        }

        public override async Task<Guid> UpdateAsync(Driver driver)
        {
            var id = await _saveAsync(driver);
            await _entityEventStore.Raise(new EntityUpdatedEvent<Driver, Guid>(id));
            return id;
        }

        /// <summary>
        /// Chooses insert or update from Id alone, so AddAsync given a driver that already has an
        /// Id performs an update but still raises a created event.
        /// </summary>
        private async Task<Guid> _saveAsync(Driver driver)
        {
            if (driver == null)
            {
                throw new ArgumentNullException(nameof(driver));
            }

            // Copies the attached employee's Id into EmployeeId and clears the object, so the
            // repository works from the key alone. For example, an Employee with Id X leaves
            // EmployeeId = X and Employee = null. The caller's driver object is changed.
            if (driver.Employee != null)
            {
                driver.EmployeeId = driver.Employee.Id;
                driver.Employee = null;
            }

            if (driver.Vehicle != null)
            {
                driver.VehicleId = driver.Vehicle.Id;
                driver.Vehicle = null;
            }

            using var transaction = await _dbContext.Database.BeginTransactionAsync();

            try
            {
                if (! driver.Id.HasValue)
                {
                    driver = await _driverRepository.AddAsync(driver);
                }
                else
                {
                    driver = await _driverRepository.UpdateAsync(driver);
                }

                await transaction.CommitAsync();
                // The id is read from the entity the repository returned, after the commit has
                // succeeded.
                return driver.Id!.Value;
            }
            catch
            {
                // A failure in the add, the update or the commit rolls back and rethrows the
                // original exception, so the calling AddAsync or UpdateAsync stops before it
                // raises its event.
                await transaction.RollbackAsync();
                throw;
            }
        }
    }
}
