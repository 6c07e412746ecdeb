/*
 * Provides product data access on top of a generic entity repository. The constructor sets name,
 * GTIN and reference as the search fields and reference ascending as the default order. Three
 * lookups find a single product through its supplier or packaging rows. ApplyFilters narrows a
 * product query using the set fields of a ProductFilter. Lookups read without change tracking and
 * return null when nothing matches. Only a found product gets the requested related data loaded
 * through LoadIncludes.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using System.Linq.Expressions;
using Shared.DB.Util;

namespace Shared.DB.Repositories
{
	public class DBProductRepository : DBBaseEntityRepository<Product, ProductFilter>, IProductRepository
	{
		public DBProductRepository(AppDbContext dbContext) : base(dbContext)
		{
			// For Search of Name/GTIN/Reference
			SearchFields = new Expression<Func<Product, object>>[]
			{
				c => c.Name,
				c => c.GTIN,
				c => c.Reference
			};

			// Default Sorting
			DefaultOrder = new List<OrderCriterion<Product>>
			{
				new OrderCriterion<Product>(p => p.Reference, SortDirection.Ascending)
			};
		}

		/// <summary>
		/// Compares the supplier's own reference exactly as stored. No order is applied, so if
		/// several products match, the first row the database yields is returned.
		/// </summary>
		public async Task<Product?> FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null)
		{
			var result = await _dbSet.AsNoTracking()
				.Where(entity => entity.ProductSuppliers.Any(ps => ps.SupplierId == supplierId && ps.SupplierReference == reference))
				.FirstOrDefaultAsync();

			if (result == null) return null;
			if (includes != null) await LoadIncludes(result, includes);

			return result;
		}

		public async Task<Product?> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null)
		{
			// Both sides are brought to 14 characters so GTINs of different lengths still match.
			// The stored value gets fourteen zeros prefixed and keeps its last 14 characters,
			// while the argument is padded with PadLeft. For example, stored "4012345678901"
			// becomes "04012345678901" and matches the argument "4012345678901".
			var zeros14 = new string('0', 14);

			var result = await _dbSet.AsNoTracking()
				.Where(entity => entity.ProductSuppliers.Any(ps => ps.SupplierId == supplierId &&
					(zeros14 + ps.GTIN).Substring((zeros14 + ps.GTIN).Length - 14, 14) ==
					gtin.PadLeft(14, '0')))
				.FirstOrDefaultAsync();

			if (result == null) return null;
			if (includes != null) await LoadIncludes(result, includes);

			return result;
		}

		/// <summary>
		/// Unlike the supplier GTIN lookup, the packaging GTIN is compared exactly, with no zero
		/// padding.
		/// </summary>
		public async Task<Product?> FindByPackagingGTINAsync(string gtin, string[]? includes = null)
		{
			var result = await _dbSet.AsNoTracking()
				.Where(entity => entity.ProductPackagings.Any(ps => ps.GTIN == gtin))
				.FirstOrDefaultAsync();

			if (result == null) return null;
			if (includes != null) await LoadIncludes(result, includes);

			return result;
		}

		protected override IQueryable<Product> ApplyFilters(IQueryable<Product> query, ProductFilter filter)
		{
			// Replaces a null filter with a new one, so the checks below read from an object.
			filter ??= new ProductFilter();

			// General
			if (filter?.Ids != null)
				query = query.Where(p => p.Id != null && filter.Ids.Contains(p.Id.Value));
			if (filter?.IsActive != null)
				query = query.Where(p => p.IsActive == filter.IsActive);

			// Filter by Egg Grade
			if (filter?.EggGradeIds != null)
				query = query.Where(p => p.EggGradeId != null && filter.EggGradeIds.Contains(p.EggGradeId.Value));

			// Filter by Egg Sizes
			if (filter?.EggSizeIdsFilter != null)
				query = ApplyCollectionSetFilter(
					query,
					filter.EggSizeIdsFilter,
					p => p.ProductEggSizeMappings,
					m => m.EggSizeId
				);

			// A single defect id is matched here, not a list as for grades, systems and types.
			if (filter?.EggDefectId != null)
				query = query.Where(p => p.EggDefectId == filter.EggDefectId);

			// Filter by Egg Production Systems
			if (filter?.EggProductionSystemIds != null)
				query = query.Where(p => p.EggProductionSystemId != null &&
									filter.EggProductionSystemIds.Contains(p.EggProductionSystemId.Value));

			// Filter by Product Types
			if (filter?.ProductTypeIds != null)
				query = query.Where(p => p.ProductTypeId != null &&
									filter.ProductTypeIds.Contains(p.ProductTypeId.Value));

			// Filter by BOMs
			if (filter?.HasBOM != null)
				query = filter.HasBOM.Value ? query.Where(p => p.BOMs.Any()) : query.Where(p => !p.BOMs.Any());

			// Filter by Operational UOM
			if (filter?.HasOperationalUOM != null)
				query = filter.HasOperationalUOM.Value
					? query.Where(p => p.OperationalUOMId != null)
					: query.Where(p => p.OperationalUOMId == null);

			// Filter by Packaging (ProductPackaging)
			if (filter?.HasProductPackaging != null)
				query = filter.HasProductPackaging.Value
					? query.Where(p => p.ProductPackagings.Any())
					: query.Where(p => !p.ProductPackagings.Any());

			// Filter by GTIN
			if (filter?.HasGtin != null)
				query = filter.HasGtin.Value
					? query.Where(p => !string.IsNullOrWhiteSpace(p.GTIN))
					: query.Where(p => string.IsNullOrWhiteSpace(p.GTIN));

			// Filter by Stock
			if (filter?.HasStock != null)
			{
				// Selects products whose current total stock is above zero. The query is not run
				// here and is used inside the Where as a subquery. With HasStock false, products
				// with zero or negative stock, or no stock row at all, are kept.
				var productIdsWithStock = InventoryQueryUtil.CurrentStockByProductQuery(_dbContext)
					.Where(s => s.TotalStock > 0)
					.Select(s => s.ProductId);
				query = filter.HasStock.Value
					? query.Where(p => p.Id != null && productIdsWithStock.Contains(p.Id.Value))
					: query.Where(p => p.Id != null && !productIdsWithStock.Contains(p.Id.Value));
			}

			// Filter by Excluded IDs
			if (filter?.ExcludedIds != null && filter.ExcludedIds.Count != 0)
				query = query.Where(p => p.Id != null && !filter.ExcludedIds.Contains(p.Id.Value));

			// Filter by Saleable/Purchasable
			if (filter?.CanBePurchased != null)
				query = query.Where(p => p.CanBePurchased == filter.CanBePurchased.Value);
			if (filter?.CanBeSold != null)
				query = query.Where(p => p.CanBeSold == filter.CanBeSold.Value);

			// Filter by Product Defect
			if (filter?.HasDefect != null)
				query = filter.HasDefect.Value ? query.Where(p => p.EggDefectId != null) : query.Where(p => p.EggDefectId == null);

			// BOM Required Constraint
			if (filter?.BOMRequiredProductTypeIds?.Count > 0)
			{
				// Products whose type is in the list must have at least one BOM. Products of any
				// other type pass unchanged.
				query = query.Where(p =>
					!filter.BOMRequiredProductTypeIds.Contains(p.ProductTypeId!.Value) // not a limited type → no constraint
					|| p.BOMs.Any() // limited type & has BOM
				);
			}

			if (filter?.HasMinimumStock != null)
			{
				// True keeps products with a positive minimum stock at any location. False keeps
				// the rest, including products with no stock settings.
				query = filter.HasMinimumStock.Value
					? query.Where(p => p.ProductLocationStockSettings.Any(x => x.MinimumStock > 0))
					: query.Where(p => !p.ProductLocationStockSettings.Any(x => x.MinimumStock > 0));
			}

			// Each condition was chained as its own Where, so a product must meet all of them.
			return query;
		}
	}
}
