/*
 * Exposes CustomerAddress entities over AppDbContext; the constructor sets the inherited search
 * field list to empty rather than overriding it.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;
using System.Linq.Expressions;

namespace Shared.DB.Repositories;

public class DBCustomerShippingAddressRepository : DBBaseEntityRepository<CustomerAddress>, ICustomerShippingAddressRepository
{
    public DBCustomerShippingAddressRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields = [];
    }
}
