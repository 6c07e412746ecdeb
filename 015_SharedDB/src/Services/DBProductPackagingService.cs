/*
 * Gives ProductPackaging the generic DBBaseEntityService behaviour by passing it the context,
 * repository and event store; IProductPackagingService is met entirely by inherited members.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBProductPackagingService(
    AppDbContext dbContext,
    IProductPackagingRepository productPackagingRepository,
    IEntityEventStore entityEventStore) : DBBaseEntityService<ProductPackaging>(dbContext, productPackagingRepository, entityEventStore), IProductPackagingService;
