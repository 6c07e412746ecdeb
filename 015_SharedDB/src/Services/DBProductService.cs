using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
#if OTHER_PRODUCT_RELATIONS
using Shared.DB.Entities;
#endif
using System.Linq.Expressions;
using Shared.Events.Interfaces;
using Shared.Events.Events;
using Data.Context.DbContexts;

namespace Shared.DB.Services
{
    public partial class DBProductService : DBBaseEntityService<Product, ProductFilter>, IProductService
    {
        private readonly IProductRepository _productRepository;
        private readonly IProductLocationStockSettingRepository _productLocationStockSettingRepository;
        private readonly IProductPackagingRepository _productPackagingRepository;
        private readonly IProductPackagingLineRepository _productPackagingLineRepository;
        private readonly IProductSupplierRepository _productSupplierRepository;
        private readonly IProductUomRepository _productUomRepository;
        private readonly IProductEggSizeMappingRepository _productEggSizeMappingRepository;
        private readonly IBOMRepository _bomRepository;
        private readonly IBOMLineRepository _bomLineRepository;
        private readonly IProductHandlingUnitTypeMappingRepository _productHandlingUnitTypeMappingRepository;

        public DBProductService(AppDbContext dbContext,
            IProductRepository productRepository,
            IProductLocationStockSettingRepository productLocationStockSettingRepository,
            IProductPackagingRepository productPackagingRepository,
            IProductPackagingLineRepository productPackagingLineRepository,
            IProductSupplierRepository productSupplierRepository,
            IProductUomRepository productUomRepository,
            IProductEggSizeMappingRepository productEggSizeMappingRepository,
            IBOMRepository bomRepository,
            IBOMLineRepository bomLineRepository,
            IProductHandlingUnitTypeMappingRepository productHandlingUnitTypeMappingRepository,
            IEntityEventStore entityEventStore)
            : base(dbContext, productRepository, entityEventStore)
        {
            _productRepository = productRepository;
            _productLocationStockSettingRepository = productLocationStockSettingRepository;
            _productPackagingRepository = productPackagingRepository;
            _productPackagingLineRepository = productPackagingLineRepository;
            _productSupplierRepository = productSupplierRepository;
            _productUomRepository = productUomRepository;
            _productEggSizeMappingRepository = productEggSizeMappingRepository;
            _bomRepository = bomRepository;
            _bomLineRepository = bomLineRepository;
            _productHandlingUnitTypeMappingRepository = productHandlingUnitTypeMappingRepository;
        }

        public async Task<Guid> SaveProductAsync(Product product)
        {
            var result = await InternalSaveAsync(product);
            await _entityEventStore.Raise(new EntityCreatedEvent<Product, Guid>(result));
            return result;
        }

        public async Task<Product?> FindByBarcodeAsync(string barcode, string[]? includes = null)
        {
            return await _productRepository.FindByAsync(x => x.Barcode, barcode, includes);
        }

        public async Task<Product?> FindByPackagingGTINAsync(string gtin, string[]? includes = null)
        {
            return await _productRepository.FindByPackagingGTINAsync(gtin, includes);
        }

        public async Task<Product?> FindByReferenceAsync(string reference, string[]? includes = null)
        {
            return await _productRepository.FindByAsync(x => x.Reference, reference, includes);
        }

        public async Task<Product?> FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null)
        {
            return await _productRepository.FindBySupplierReferenceAsync(supplierId, reference, includes);
        }

        public async Task<Product?> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null)
        {
            return await _productRepository.FindBySupplierGTINAsync(supplierId, gtin, includes);
        }

        public async Task<List<Product>> GetProductsAsync(Guid productTypeId, string[]? includes = null)
        {
            return await _productRepository.GetByAsync(x => x.ProductTypeId, productTypeId, includes);
        }

        public override async Task<Guid> AddAsync(Product product)
        {
            var result = await InternalSaveAsync(product);
            await _entityEventStore.Raise(new EntityCreatedEvent<Product, Guid>(result));
            return result;
        }

        public override async Task<Guid> UpdateAsync(Product product)
        {
            var result = await InternalSaveAsync(product);
            await _entityEventStore.Raise(new EntityUpdatedEvent<Product, Guid>(result));
            return result;
        }

        /// <summary>
        /// Saves the product and, in the same transaction, its packagings (with their lines),
        /// supplier references, units, egg sizes, BOMs (with their lines), handling-unit type mappings
        /// and per-location minimum stock.
        /// </summary>
        private async Task<Guid> InternalSaveAsync(Product product)
        {
            ArgumentNullException.ThrowIfNull(product);

            using var transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;
            try
            {
                var productPackagings = product.ProductPackagings ?? [];
                var productSuppliers = product.ProductSuppliers ?? [];
                var productUoms = product.ProductUoms ?? [];
                var productEggSizeMappings = product.ProductEggSizeMappings ?? [];
                var productLocationStockSettings = product.ProductLocationStockSettings ?? [];
                var boms = product.BOMs ?? [];
                var productHandlingUnitTypeMappings = product.ProductHandlingUnitTypeMappings ?? [];

                product = product.Id == null
                    ? await _productRepository.AddAsync(product)
                    : await _productRepository.UpdateAsync(product);
                var productId = product.Id!.Value;

                await SyncChildrenAsync(_productPackagingRepository, x => x.ProductId, productId, productPackagings, async productPackaging =>
                {
                    var lines = productPackaging.ProductPackagingLines ?? [];
                    productPackaging.ProductId = productId;
                    var saved = await _productPackagingRepository.AddOrUpdateAsync(productPackaging);
                    await SaveProductPackagingLinesAsync(saved, lines);
                });
                await SyncChildrenAsync(_productSupplierRepository, x => x.ProductId, productId, productSuppliers, async productSupplier =>
                {
                    productSupplier.ProductId = productId;
                    await _productSupplierRepository.AddOrUpdateAsync(productSupplier);
                });
                await SyncChildrenAsync(_productUomRepository, x => x.ProductId, productId, productUoms, async productUom =>
                {
                    productUom.ProductId = productId;
                    await _productUomRepository.AddOrUpdateAsync(productUom);
                });
                await SyncChildrenAsync(_productEggSizeMappingRepository, x => x.ProductId, productId, productEggSizeMappings, async mapping =>
                {
                    mapping.ProductId = productId;
                    await _productEggSizeMappingRepository.AddOrUpdateAsync(mapping);
                });
                await SyncChildrenAsync(_bomRepository, x => x.ProductId, productId, boms, async bom =>
                {
                    var lines = bom.Lines ?? [];
                    bom.ProductId = productId;
                    var saved = await _bomRepository.AddOrUpdateAsync(bom);
                    await SyncChildrenAsync(_bomLineRepository, x => x.BOMId, saved.Id!.Value, lines, async line =>
                    {
                        if (line.Product != null) line.ProductId = line.Product.Id;
                        line.BOMId = saved.Id;
                        await _bomLineRepository.AddOrUpdateAsync(line);
                    });
                });
                await SyncChildrenAsync(_productHandlingUnitTypeMappingRepository, x => x.ProductId, productId, productHandlingUnitTypeMappings, async mapping =>
                {
                    mapping.ProductId = productId;
                    await _productHandlingUnitTypeMappingRepository.AddOrUpdateAsync(mapping);
                });
                await SaveProductLocationStockSettingsAsync(product, productLocationStockSettings);

                if (transaction != null) await transaction.CommitAsync();
                return productId;
            }
            catch
            {
                if (transaction != null) await transaction.RollbackAsync();
                throw;
            }
        }

        /// <summary>
        /// Deletes the stored children the list no longer holds, then saves each one in the list.
        /// </summary>
        private static async Task SyncChildrenAsync<TChild>(IBaseEntityRepository<TChild> repository,
            System.Linq.Expressions.Expression<Func<TChild, Guid?>> parentKey, Guid parentId,
            List<TChild> children, Func<TChild, Task> save)
            where TChild : BaseDbEntity
        {
            var stored = await repository.GetByAsync(parentKey, parentId);
            var keepIds = children.Where(c => c.Id != null).Select(c => c.Id).ToHashSet();
            foreach (var record in stored.Where(s => !keepIds.Contains(s.Id)).ToList())
            {
                await repository.DeleteAsync(record);
            }
            foreach (var child in children)
            {
                await save(child);
            }
        }

        private async Task<ProductPackagingLine> SaveProductPackagingLineAsync(ProductPackagingLine productPackagingLine)
        {
            if (productPackagingLine.Product != null)
            {
                productPackagingLine.ProductId = productPackagingLine.Product.Id;
            }

            return productPackagingLine.Id == null
                ? await _productPackagingLineRepository.AddAsync(productPackagingLine)
                : await _productPackagingLineRepository.AddOrUpdateAsync(productPackagingLine);
        }


        private async Task SaveProductLocationStockSettingsAsync(Product product, List<ProductLocationStockSetting> productLocationStockSettings)
        {
            var productId = product.Id!.Value;
            var records = await _productLocationStockSettingRepository.GetByAsync(x => x.ProductId, productId);
            var desiredByLocationId = productLocationStockSettings
                .Where(x => x.LocationId != null)
                .GroupBy(x => x.LocationId!.Value)
                .ToDictionary(x => x.Key, x => x.First());
            var currentByLocationId = records
                .Where(x => x.LocationId != null)
                .GroupBy(x => x.LocationId!.Value)
                .ToDictionary(x => x.Key!, x => x.First());

            var desiredLocationIds = desiredByLocationId.Keys.ToHashSet();
            var currentLocationIds = currentByLocationId.Keys.ToHashSet();

            var recordsToDelete = records
                .Where(x => x.LocationId == null || !desiredLocationIds.Contains(x.LocationId.Value))
                .ToList();
            var idsToInsert = desiredLocationIds.Where(id => !currentLocationIds.Contains(id)).ToList();
            var idsToUpdate = desiredLocationIds.Where(id => currentLocationIds.Contains(id)).ToList();

            foreach (var record in recordsToDelete)
                await _productLocationStockSettingRepository.DeleteAsync(record);
            foreach (var locationId in idsToInsert)
            {
                var desired = desiredByLocationId[locationId];
                var record = new ProductLocationStockSetting
                {
                    ProductId = productId,
                    LocationId = locationId,
                    MinimumStock = desired.MinimumStock
                };
                await _productLocationStockSettingRepository.AddAsync(record);
            }
            foreach (var locationId in idsToUpdate)
            {
                var current = currentByLocationId[locationId];
                var desired = desiredByLocationId[locationId];
                if (current.MinimumStock != desired.MinimumStock)
                {
                    current.MinimumStock = desired.MinimumStock;
                    await _productLocationStockSettingRepository.UpdateAsync(current);
                }
            }
        }

        private async Task SaveProductPackagingLinesAsync(ProductPackaging productPackaging, List<ProductPackagingLine> recordsToSync)
        {
            var records = await _productPackagingLineRepository.GetByAsync(x => x.ProductPackagingId, productPackaging.Id!.Value);
            var recordsToInsert = recordsToSync.Where(x => x.Id == null).ToList();
            var recordsToUpdate = recordsToSync.Where(x => x.Id != null).ToList();
            var recordsToUpdateIds = recordsToUpdate
                .Where(x => x.Id != null)
                .Select(x => x.Id!.Value)
                .ToList();
            var recordsIdsToDelete = records
                    .Where(x => !recordsToUpdateIds.Contains(x.Id!.Value))
                    .ToList();

            foreach (var recordsIdsToDel in recordsIdsToDelete)
            {
                await _productPackagingLineRepository.DeleteAsync(recordsIdsToDel);
            }

            foreach (var recordsToIsert in recordsToInsert)
            {
                recordsToIsert.ProductPackagingId = productPackaging.Id;
                await SaveProductPackagingLineAsync(recordsToIsert);
            }

            foreach (var productPackagingLine in recordsToUpdate)
            {
                productPackagingLine.ProductPackagingId = productPackaging.Id;
                await SaveProductPackagingLineAsync(productPackagingLine);
            }

        }

#if OTHER_PRODUCT_RELATIONS
        // Another product's relation-entity sync (Relations collections, _context, RemoveRelationEntities):
        // this product's entities have no relation collections, so it stays out of the build.
        protected override void OnSaving(object? entity)
        {
            base.OnSaving(entity);
            if (entity is not Product product) return;
            SyncPackagingsAndRelations(product);
            SyncPackSpecProductsAndRelations(product);
            SyncProductLocationStockSettingsAndRelations(product);
        }

        private void SyncProductLocationStockSettingsAndRelations(Product product)
        {
            // Deduplicate by LocationId, keeping the first occurrence
            var deduped = product.ProductLocationStockSettings
                .GroupBy(x => x.LocationId!.Value)
                .Select(g => g.First())
                .ToList();
            product.ProductLocationStockSettings = deduped;

            var desiredLocationIds = deduped.Select(x => x.LocationId).Where(x => x.HasValue).Cast<Guid>().ToHashSet();

            var currentLocationIds = product.ProductLocationStockSettingsRelations
                .Select(r => r.EntityBId)
                .Where(x => x.HasValue)
                .Cast<Guid>()
                .ToHashSet();

            // Remove relations for settings no longer present
            var relationsToRemove = product.ProductLocationStockSettingsRelations
                .Where(r => r.EntityBId.HasValue && !desiredLocationIds.Contains(r.EntityBId.Value))
                .ToList();
            RemoveRelationEntities(relationsToRemove);

            // Add relations for new settings not yet linked
            var locationIdsToAdd = desiredLocationIds.Where(x => !currentLocationIds.Contains(x)).ToList();
            foreach (var locationId in locationIdsToAdd)
            {
                var setting = deduped.First(x => x.LocationId == locationId);
                product.ProductLocationStockSettingsRelations.Add(new ProductProductLocationStockSettingRelation
                {
                    EntityAId = product.Id,
                    EntityBId = setting.LocationId,
                    EntityType = "ProductLocationStockSetting"
                });
            }
        }

        private void SyncPackSpecProductsAndRelations(Product product)
        {
            var updateIds = product.PackSpecProducts
                .Where(x => x.Id.HasValue)
                .Select(x => x.Id!.Value)
                .ToHashSet();

            var currentIds = product.PackSpecProductsRelations
                .Select(r => r.EntityBId)
                .Where(x => x.HasValue)
                .Cast<Guid>()
                .ToHashSet();

            var relationsToRemove = product.PackSpecProductsRelations
                .Where(r => r.EntityBId.HasValue && !updateIds.Contains(r.EntityBId.Value))
                .ToList();

            var packSpecProductsToRemove = relationsToRemove.Select(r => r.EntityB as PackSpecProduct).Where(x => x != null).ToList();
            RemoveRelationEntities(relationsToRemove);
            foreach (var cps in product.PackSpecProducts.Where(cps => cps.Id.HasValue && !updateIds.Contains(cps.Id!.Value)).ToList())
            {
                _context.Remove(cps);
            }
            foreach (var ppp in packSpecProductsToRemove)
            {
                _context.Remove(ppp);
            }

            var packSpecProductsToAdd = product.PackSpecProducts.Where(ps => !ps.Id.HasValue).ToList();
            foreach (var pp in packSpecProductsToAdd)
            {
                _context.Add(pp);
            }

            foreach (var idToAdd in updateIds.Where(x => !currentIds.Contains(x)))
            {
                product.PackSpecProductsRelations.Add(new ProductPackSpecProductRelation
                {
                    EntityAId = product.Id,
                    EntityBId = idToAdd,
                    EntityType = "PackSpecProduct"
                });
            }
        }

        private void SyncPackagingsAndRelations(Product product)
        {
            var updateIds = product.ProductPackagings
                .Where(x => x.Id != null)
                .Select(x => x.Id!.Value)
                .ToHashSet();

            var currentIds = product.ProductPackagingsRelations
                .Select(r => r.EntityBId)
                .Where(x => x.HasValue)
                .Cast<Guid>()
                .ToHashSet();

            var relationsToRemove = product.ProductPackagingsRelations
                .Where(r => r.EntityBId.HasValue && !updateIds.Contains(r.EntityBId.Value))
                .ToList();

            var packagingsToRemove = relationsToRemove.Select(r => r.EntityB as ProductPackaging).Where(x => x != null).ToList();
            RemoveRelationEntities(relationsToRemove);
            foreach (var cps in product.ProductPackagings.Where(cps => cps.Id.HasValue).ToList())
            {
                updatePackagingsLines(product, cps);
            }
            foreach (var ppp in packagingsToRemove)
            {
                _context.Remove(ppp);
            }

            var packagingsToAdd = product.ProductPackagings.Where(ps => ps.Id == null).ToList();
            foreach (var pp in packagingsToAdd)
            {
                pp.ProductPackagingLines.ForEach(p => p.ProductPackaging = pp);
                pp.ProductPackagingLines.ForEach(p => p.Product = product);
                _context.Add(pp);
            }

            foreach (var idToAdd in updateIds.Where(x => !currentIds.Contains(x)))
            {
                product.ProductPackagingsRelations.Add(new ProductProductPackagingRelation
                {
                    EntityAId = product.Id,
                    EntityBId = idToAdd,
                    EntityType = "ProductPackaging"
                });
            }
        }

        private void updatePackagingsLines(Product product, ProductPackaging packaging)
        {
            var updateIds = packaging.ProductPackagingLines
                .Where(x => x.Id != null)
                .Select(x => x.Id!.Value)
                .ToHashSet();

            var currentIds = packaging.ProductPackagingLinesRelations
                .Select(r => r.EntityBId)
                .Where(x => x.HasValue)
                .Cast<Guid>()
                .ToHashSet();

            var relationsToRemove = packaging.ProductPackagingLinesRelations
                .Where(r => r.EntityBId.HasValue && !updateIds.Contains(r.EntityBId.Value))
                .ToList();
            var linesToRemove = relationsToRemove.Select(r => r.EntityB as ProductPackagingLine).Where(x => x != null).ToList();
            RemoveRelationEntities(relationsToRemove);

            foreach (var cps in linesToRemove)
            {
                _context.Remove(cps);
            }

            var linesToAdd = packaging.ProductPackagingLines.Where(ps => ps.Id == null).ToList();
            foreach (var ppl in linesToAdd)
            {
                ppl.Product = product;
                ppl.ProductPackaging = packaging;
                _context.Add(ppl);
            }

            foreach (var idToAdd in updateIds.Where(x => !currentIds.Contains(x)))
            {
                packaging.ProductPackagingLinesRelations.Add(new ProductPackagingProductPackagingLineRelation
                {
                    EntityAId = product.Id,
                    EntityBId = idToAdd,
                    EntityType = "ProductPackagingLine"
                });
            }
        }
#endif
    }
}
