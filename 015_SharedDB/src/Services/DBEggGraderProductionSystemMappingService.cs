/*
 * Serves mappings that link egg graders to production systems. It reuses the base entity service
 * for general persistence and adds a query that returns all mappings of a single egg grader.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.DB.Services;
using Shared.Events.Interfaces;

namespace Shared.DB.Services
{
    public class DBEggGraderProductionSystemMappingService : DBBaseEntityService<EggGraderProductionSystemMapping>, IEggGraderProductionSystemMappingService
    {
        private readonly IEggGraderProductionSystemMappingRepository _eggGraderProductionSystemMappingRepository;

        public DBEggGraderProductionSystemMappingService(AppDbContext dbContext, IEggGraderProductionSystemMappingRepository eggGraderProductionSystemMappingRepository, IEntityEventStore entityEventStore) : base(dbContext, eggGraderProductionSystemMappingRepository, entityEventStore)
        {
            _eggGraderProductionSystemMappingRepository = eggGraderProductionSystemMappingRepository;
        }

        /// <summary>
        /// Sends the EggGraderId selector and value to the repository's GetByAsync and returns the
        /// matching mappings as a list; includes is forwarded unchanged.
        /// </summary>
        public async Task<List<EggGraderProductionSystemMapping>> GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
        {
            return await _eggGraderProductionSystemMappingRepository.GetByAsync(e => e.EggGraderId, eggGraderId, includes);
        }
    }
}
