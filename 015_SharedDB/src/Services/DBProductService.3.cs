/*
 * Saves a product through the inherited base-entity save, then publishes an update event carrying
 * the key that the save returned.
 */
using Data.Context;
using LinqKit;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Constants;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Exceptions;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Events.Events;

namespace Shared.DB.Services
{
    public class DBProductService(VelleLixDBContext context, ISecurityContext securityContext, IEntityEventStore entityEventStore) : DBBaseEntityService<Product, ProductFilter>(context, securityContext, entityEventStore), IProductService
    {
        public async Task<Guid> SaveAsync(Product product)
        {
            var key = await InternalSaveAsync(product);

            // The event is raised only after the save has finished, so it carries the stored key;
            // if the save throws, no event is raised.
            await _entityEventStore.Raise(new EntityUpdatedEvent<Product, Guid>(key));

            return key;
        }
    }
}
