/*
 * Exposes ProductUom entities through IProductUomRepository using the generic base repository over
 * AppDbContext, with no search, ordering or filter setup of its own.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBProductUomRepository : DBBaseEntityRepository<ProductUom>, IProductUomRepository
    {
        public DBProductUomRepository(AppDbContext dbContext) : base(dbContext)
        {
        }
    }
}
