/*
 * Serves vehicle records through the generic base entity service and adds a lookup by license
 * plate. It keeps its own typed reference to the vehicle repository for that query.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;

using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBVehicleService : DBBaseEntityService<Vehicle>, IVehicleService
    {
        private readonly IVehicleRepository _vehicleRepository;
        public DBVehicleService(
            AppDbContext dbContext,
            IVehicleRepository vehicleRepository,
            IEntityEventStore entityEventStore
        ) : base(
                dbContext,
                vehicleRepository,
                entityEventStore
            )
        {
            _vehicleRepository = vehicleRepository;
        }
        /// <summary>
        /// Matches LicensePlate against the given value and passes includes through to the
        /// repository.
        /// </summary>
        public async Task<Vehicle> FindByLicensePlateAsync(string licensePlate, string[]? includes = null) =>
            await _vehicleRepository.FindByAsync(x => x.LicensePlate, licensePlate, includes);
    }
}
