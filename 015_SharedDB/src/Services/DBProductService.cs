using LinqKit;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.DB.Entities;
using System.Linq.Expressions;
using Shared.Events.Interfaces;
using Shared.Events.Events;

namespace Shared.DB.Services
{
    public partial class DBProductService : DBBaseEntityService<Product, ProductFilter>, IProductService
    {
        public async Task<Guid> SaveProductAsync(Product product)
        {
            var result = await InternalSaveAsync(product);
            await _entityEventStore.Raise(new EntityCreatedEvent<Product, Guid>(result));
            return result;
        }

        public async Task<Product?> FindByBarcodeAsync(string barcode, string? includes = null)
        {
            return await _productRepository.FindByAsync(x => x.Barcode, barcode, includes);
        }

        public async Task<Product?> FindByPackagingGTINAsync(string gtin, string? includes = null)
        {
            return await _productRepository.FindByPackagingGTINAsync(gtin, includes);
        }

        public async Task<Product?> FindByReferenceAsync(string reference, string? includes = null)
        {
            return await _productRepository.FindByAsync(x => x.Reference, reference, includes);
        }

        public async Task<Product?> FindBySupplierReferenceAsync(Guid supplierId, string reference, string? includes = null)
        {
            return await _productRepository.FindBySupplierReferenceAsync(supplierId, reference, includes);
        }

        public async Task<Product?> FindBySupplierGTINAsync(Guid supplierId, string gtin, string? includes = null)
        {
            return await _productRepository.FindBySupplierGTINAsync(supplierId, gtin, includes);
        }

        public async Task<List<Product>> GetProductsAsync(Guid productTypeId, string? includes = null)
        {
            return await _productRepository.GetByAsync(x => x.ProductTypeId, productTypeId, includes);
        }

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

            RemoveRelationEntities(relationsToRemove);
            foreach (var cps in product.ProductPackagings.Where(cps => cps.Id.HasValue && !updateIds.Contains(cps.Id!.Value)).ToList())
            {
                updatePackagingsLines(product, cps);
                _context.Remove(cps);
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
            RemoveRelationEntities(relationsToRemove);

            foreach (var cps in packaging.ProductPackagingLines.Where(cps => cps.Id.HasValue && !updateIds.Contains(cps.Id!.Value)).ToList())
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
    }
}
