/*
 * Entity service for Address that passes the context, the address repository and the event store
 * to DBBaseEntityService and adds nothing of its own.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBAddressService : DBBaseEntityService<Address>, IAddressService
{
    public DBAddressService(AppDbContext dbContext, IAddressRepository addressRepository, IEntityEventStore entityEventStore)
        : base(dbContext, addressRepository, entityEventStore)
    {
    }
}
