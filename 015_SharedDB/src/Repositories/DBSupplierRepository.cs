/*
 * Supplier repository over AppDbContext that names five searchable fields and orders suppliers by
 * Name ascending by default.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories
{
    public class DBSupplierRepository : DBBaseEntityRepository<Supplier, SupplierFilter>, ISupplierRepository
    {
        public DBSupplierRepository(AppDbContext dbContext) : base(dbContext)
        {
            // The searchable fields cover the VAT number and the postal address as well as the
            // name, so a supplier can be found by any of these.
            SearchFields = [
                c => c.VatNumber,
                c => c.Name,
                c => c.Address,
                c => c.City,
                c => c.PostalCode
            ];

            DefaultOrder = [
                new OrderCriterion<Supplier>(s => s.Name, SortDirection.Ascending)
                ];
        }
    }
}
