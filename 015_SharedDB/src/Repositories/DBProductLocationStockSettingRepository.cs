/*
 * Exposes the inherited generic repository operations for ProductLocationStockSetting through its
 * interface, and adds no queries or search settings of its own.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBProductLocationStockSettingRepository : DBBaseEntityRepository<ProductLocationStockSetting>, IProductLocationStockSettingRepository
    {
        public DBProductLocationStockSettingRepository(AppDbContext appDbContext) : base(appDbContext) {
        
        }

    }
}
