/*
 * Repository for ProductionRunBox that also hands out the next nine-digit box code in two series
 * that both start with 9. Manual codes have 1 as the second digit and simulated codes have 0. Each
 * method takes the highest existing code in its series, parses it and adds one.
 */
using Microsoft.EntityFrameworkCore;
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Threading.Tasks;

namespace Shared.DB.Repositories
{
    public class DBProductionRunBoxRepository : DBBaseEntityRepository<ProductionRunBox>, IProductionRunBoxRepository
    {
        public DBProductionRunBoxRepository(AppDbContext dbContext) : base(dbContext) { }

        public async Task<string> GetNextManualBoxCodeAsync() {

            // The order is by string, which matches numeric order only while all codes have the
            // same length, as the D9 output does.
            var maxBoxCode = await _dbSet.Where(x => x.BoxCode.StartsWith("9"))
                .Where(x => x.BoxCode.Substring(1,1) == "1")
                .OrderByDescending(e => e.BoxCode)
                .Select(e => e.BoxCode)
                .FirstOrDefaultAsync();

            // When the series is still empty, the seed 910000000 gives 910000001 as the first
            // manual code.
            if (!long.TryParse(maxBoxCode ?? "910000000", out var nextNumber))
            {
                throw new InvalidOperationException($"Invalid BoxCode in DB: {maxBoxCode}");
            }
            nextNumber++;
            return nextNumber.ToString("D9");

            }

        public async Task<string> GetNextSimulatedBoxCodeAsync()
        {
            var maxBoxCode = await _dbSet.Where(x => x.BoxCode.StartsWith("9"))
                .Where(x => x.BoxCode.Substring(1, 1) == "0")
                .OrderByDescending(e => e.BoxCode)
                .Select(e => e.BoxCode)
                .FirstOrDefaultAsync();

            // When the series is still empty, the seed gives 900000001 as the first simulated
            // code.
            if (!long.TryParse(maxBoxCode ?? "900000000", out var nextNumber))
            {
                throw new InvalidOperationException($"Invalid BoxCode in DB: {maxBoxCode}");
            }
            nextNumber++;
            return nextNumber.ToString("D9");
        }


    }
}
