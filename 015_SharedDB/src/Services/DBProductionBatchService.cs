/*
 * Saves production batches by inserting new ones and updating existing ones inside a database
 * transaction. Before writing, it copies the ids of any attached related objects into their
 * foreign-key fields, validates the batch, and then drops those objects. A transaction is opened
 * only when no outer one exists, so a caller's transaction is joined rather than nested.
 */
using Data.Context.DbContexts;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Validators;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;
using Microsoft.Extensions.Logging;

namespace Shared.DB.Services;

public class DBProductionBatchService : DBBaseEntityService<ProductionBatch, ProductionBatchFilter>,
    IProductionBatchService
{
    private readonly IProductionBatchRepository _productionBatchRepository;
    private readonly ProductionBatchValidator _productionBatchValidator = new();

    public DBProductionBatchService(AppDbContext dbContext, IEntityEventStore entityEventStore, IProductionBatchRepository productionBatchRepository)
        : base(dbContext, productionBatchRepository, entityEventStore)
    {
        _productionBatchRepository = productionBatchRepository;
    }

    public override async Task<Guid> SaveAsync(ProductionBatch productionBatch)
    {
        return await _saveAsync(productionBatch);
    }

    private async Task<Guid> _saveAsync(ProductionBatch productionBatch)
    {
        // A loaded related object wins over its id field, so a batch carrying only ProductionRun
        // still gets ProductionRunId set before validation.
        if (productionBatch.ProductionRun != null)
        {
            productionBatch.ProductionRunId = productionBatch.ProductionRun.Id;
        }

        if (productionBatch.EggProductionSystem != null)
        {
            productionBatch.EggProductionSystemId = productionBatch.EggProductionSystem.Id;
        }

        if (productionBatch.PackingCenterLocation != null)
        {
            productionBatch.PackingCenterLocationId = productionBatch.PackingCenterLocation.Id;
        }

        if (productionBatch.Series != null)
        {
            productionBatch.SeriesId = productionBatch.Series.Id;
        }

        // Validation runs after the ids are copied, so the checks see the foreign keys; a failing
        // batch throws with the validator's reason and nothing is written.
        var validationResult = ProductionBatchValidator.Validate(productionBatch);
        if (!validationResult.IsValid)
        {
            throw new Exception($"Lote de produção inválido: {validationResult.Reason}");
        }
        
        // Clearing the related objects means the add or update carries only the foreign-key ids,
        // not the linked entities themselves.
        productionBatch.ProductionRun = null;
        productionBatch.EggProductionSystem = null;
        productionBatch.PackingCenterLocation = null;
        productionBatch.Series = null;

        // A null transaction marks that an outer one is active; commit and rollback are then left
        // to its owner.
        using var transaction = _dbContext.Database.CurrentTransaction == null ? await _dbContext.Database.BeginTransactionAsync() : null;
        try
        {
            // A batch with no Id is treated as new; any other is updated.
            if (productionBatch.Id is null)
            {
                productionBatch = await _productionBatchRepository.AddAsync(productionBatch);
            }
            else
            {
                productionBatch = await _productionBatchRepository.UpdateAsync(productionBatch);
            }

            if (transaction != null)
                await transaction.CommitAsync();

            // The Id comes from the batch the repository returns, so a fresh insert yields its
            // assigned key.
            return productionBatch.Id.Value;
        }
        catch
        {
            if (transaction != null)
                await transaction.RollbackAsync();
            throw;
        }
    }
}
