/*
 * Repository for Vehicle entities on AppDbContext that adds only its free-text search field to the
 * inherited base repository.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBVehicleRepository : DBBaseEntityRepository<Vehicle>, IVehicleRepository
{
    public DBVehicleRepository(AppDbContext dbContext) : base(dbContext)
    {
        // Free-text search on LicensePlate.
        SearchFields =
        [
            c => c.LicensePlate
        ];
    }
}
