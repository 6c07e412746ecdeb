/*
 * Stores Location entities and keeps each egg grader's virtual track locations in step with its
 * track count. GetVirtualForEggGraderAsync loads the grader and adds a virtual warehouse location
 * for every track number from 1 to NumTracks that has none. It then returns the locations looked
 * up by the grader's Id. AddAsync and UpdateAsync both go through _saveAsync, which swaps
 * navigation objects for their IDs, checks the type rules and writes inside a transaction. Each
 * then raises a created or updated event.
 */
using Data.Context.DbContexts;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBLocationService : DBBaseEntityService<Location, LocationFilter>, ILocationService
    {
        private readonly IEggGraderRepository _eggGraderRepository;
        private readonly ILocationRepository _locationRepository;
        private readonly ILocationTypeRepository _locationTypeRepository;

        public DBLocationService(
            AppDbContext dbContext,
            IEggGraderRepository eggGraderRepository,
            ILocationRepository locationRepository,
            ILocationTypeRepository locationTypeRepository,
            IEntityEventStore entityEventStore
        ) : base(dbContext, locationRepository, entityEventStore)
        {
            _eggGraderRepository = eggGraderRepository;
            _locationRepository = locationRepository;
            _locationTypeRepository = locationTypeRepository;
        }

        public async Task<List<Location>> GetVirtualForEggGraderAsync(Guid eggGraderId, string[]? includes = null)
        {
            // A missing grader raises a plain Exception before any location is read or created.
            var eggGrader = await _eggGraderRepository.FindByIdAsync(eggGraderId) ?? throw new Exception("Classificador não encontrada");

            // Ensure that the EggGrader generates all the virtual tracks
            await EnsureEggGraderVirtualLocationsAsync(eggGrader);

            // This query runs after the ensure step, so locations created just now are part of the
            // result.
            return await _locationRepository.GetByAsync(
                x => x.EggGraderId,
                eggGraderId,
                includes
            );
        }

        /// <summary>
        /// Ensure that the EggGrader generates all the virtual tracks
        /// </summary>
        /// <exception cref="ArgumentException"></exception>
        private async Task EnsureEggGraderVirtualLocationsAsync(EggGrader eggGrader)
        {
            // The Id is needed both to look up the grader's locations and to link new ones to it.
            if (!eggGrader.Id.HasValue)
            {
                throw new ArgumentException("EggGrader must be persisted.", nameof(eggGrader));
            }

            // Find existing virtual locations linked to this grader
            var existingVirtual = await _locationRepository.GetByAsync(
                x => x.EggGraderId,
                eggGrader.Id.Value
            );

            // Locations without a track number do not count as covering any track.
            var existingZones = existingVirtual
                .Where(l => l.EggGraderTrackNum.HasValue)
                .Select(l => l.EggGraderTrackNum!.Value)
                .ToHashSet();

            // Tracks are numbered from 1. With NumTracks 3 and existing tracks {2}, tracks 1 and 3
            // are created. With NumTracks 0 or less, nothing is created. Tracks above NumTracks
            // are left in place.
            for (int track = 1; track <= eggGrader.NumTracks; track++)
            {
                if (!existingZones.Contains(track))
                {
                    // The code is "EGT" plus at most the first 7 characters of the grader code, so
                    // every track of one grader gets the same Code. The parent is the grader's
                    // packing-center location, which _saveAsync requires when the type is not a
                    // root type.
                    var newLocation = new Location
                    {
                        Name = $"{eggGrader.Name} (Pista: {track})",
                        Code = "EGT" + eggGrader.Code.Substring(0, Math.Min(7, eggGrader.Code.Length)),
                        TypeId = LocationType.WarehouseId,
                        IsActive = true,
                        CanSupplyProductionComponents = true,
                        IsVirtual = true,

                        EggGraderId = eggGrader.Id!.Value,
                        EggGraderTrackNum = track,

                        ParentId = eggGrader.PackingCenterLocationId,
                    };

                    // Each track is saved and raises its own created event in a separate call. If
                    // a later track fails, the earlier ones stay saved.
                    await AddAsync(newLocation);
                }
            }
        }

        /// <summary>
        /// The event kind follows the method called, but whether the row is inserted or updated is
        /// decided in _saveAsync by whether location.Id is set.
        /// </summary>
        public override async Task<Guid> AddAsync(Location location)
        {
            var result = await _saveAsync(location);
            await _entityEventStore.Raise(new EntityCreatedEvent<Location, Guid>(result));
            return result;
        }

        public override async Task<Guid> UpdateAsync(Location location)
        {
            var result = await _saveAsync(location);
            await _entityEventStore.Raise(new EntityUpdatedEvent<Location, Guid>(result));
            return result;
        }

        /// <summary>
        /// Returns the Id of the stored location. The argument itself is changed, since its
        /// navigation properties are cleared.
        /// </summary>
        private async Task<Guid> _saveAsync(Location location)
        {
            if (location == null)
                throw new ArgumentNullException(nameof(location));

            // A set navigation object wins over an existing ID. It is cleared so the repository
            // receives only the key and not the related entity.
            if (location.Parent != null)
            {
                location.ParentId = location.Parent.Id;
                location.Parent = null;
            }

            if (location.Type != null)
            {
                location.TypeId = location.Type.Id;
                location.Type = null;
            }

            if (location.Country != null)
            {
                location.CountryId = location.Country.Id;
                location.Country = null;
            }

            // Checked only after Type is resolved, so a location carrying just a Type object
            // passes.
            if (location.TypeId == null)
                throw new ArgumentNullException(nameof(location.TypeId));

            var type = await _locationTypeRepository.FindByIdAsync(location.TypeId.Value)
                ?? throw new ArgumentException($"Location type with ID {location.TypeId} does not exist.", nameof(location.TypeId));

            // Root types must name a country, and all other types must name a parent location.
            if (type.IsRoot)
            {
                if (location.CountryId == null)
                    throw new ArgumentNullException(nameof(location.CountryId));
            }
            else
            {
                if (location.ParentId == null)
                    throw new ArgumentNullException(nameof(location.ParentId));
            }

            // The transaction is disposed when the method returns, including when it throws.
            using var transaction = await _dbContext.Database.BeginTransactionAsync();
            try
            {
                if (location.Id == null)
                {
                    location = await _locationRepository.AddAsync(location);
                }
                else
                {
                    location = await _locationRepository.UpdateAsync(location);
                }
                await transaction.CommitAsync();
                // The Id is read from the entity the repository returns, which on an insert is the
                // newly created key.
                return location.Id!.Value;
            }
            catch
            {
                // The rollback runs before the original exception is rethrown unchanged.
                await transaction.RollbackAsync();
                throw;
            }
        }

    }
}
