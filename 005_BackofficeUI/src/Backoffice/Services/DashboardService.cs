/*
 * Builds one dashboard snapshot of shipment, order, stock, lot validity, receiving, collection and
 * production figures, plus two short document lists. GetSnapshotAsync starts every private query
 * before awaiting any, so they run concurrently against the same injected services, then copies
 * their results into a DashboardSnapshot. Each helper returns a count, a tuple of counts or a page
 * of documents, and several pass the services into static utility classes that do the actual
 * querying. The receipt divergence and urgent handling unit counts are returned as fixed zeros.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Backoffice.Interfaces;
using Backoffice.ValueObjects;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Util;
using Shared.Common.ValueObjects;

namespace Backoffice.Services
{
	public sealed class DashboardService : IDashboardService
	{
		private readonly IDocumentService _documentService;
		private readonly IHandlingUnitService _handlingUnitService;
		private readonly IInventoryService _inventoryService;
		private readonly ILocationService _locationService;
		private readonly IProductPackagingService _productPackagingService;
		private readonly IProductService _productService;

		/// <summary>
		/// Stores the injected services unchanged; no argument is checked here.
		/// </summary>
		public DashboardService(
			IDocumentService documentService,
			IHandlingUnitService handlingUnitService,
			IInventoryService inventoryService,
			ILocationService locationService,
			IProductPackagingService productPackagingService,
			IProductService productService
		)
		{
			_documentService = documentService;
			_handlingUnitService = handlingUnitService;
			_inventoryService = inventoryService;
			_locationService = locationService;
			_productPackagingService = productPackagingService;
			_productService = productService;
		}

		public async Task<DashboardSnapshot> GetSnapshotAsync()
		{
			// Calling each helper starts its work immediately, so all ten queries overlap and the
			// shared service instances receive concurrent calls.
			var shipmentsTodayCountTask = GetShipmentsTodayCountAsync();
			var pendingOrderCountTask = GetPendingOrderCountAsync();
			var lowStockTask = GetLowStockAsync();
			var validityTask = GetValidityAsync();
			var receivingTask = GetReceivingAsync();
			var collectionsTask = GetCollectionsAsync();
			var activeProductionLotCountTask = GetActiveProductionLotCountAsync();
			var productionRequirementsTask = GetProductionRequirementsAsync();
			var latestDocumentsTask = GetLatestDocumentsAsync();
			var inProgressBatchesTask = GetInProgressProductionBatchesAsync();

			// If any query faults, WhenAll rethrows and no snapshot is returned, even when the
			// other queries succeeded.
			await Task.WhenAll(
				shipmentsTodayCountTask,
				pendingOrderCountTask,
				lowStockTask,
				validityTask,
				receivingTask,
				collectionsTask,
				activeProductionLotCountTask,
				productionRequirementsTask,
				latestDocumentsTask,
				inProgressBatchesTask
			);

			// These tasks have already completed, so awaiting them only unwraps their results
			// without waiting again.
			var lowStock = await lowStockTask;
			var validity = await validityTask;
			var receiving = await receivingTask;
			var collections = await collectionsTask;
			var productionRequirements = await productionRequirementsTask;

			return new DashboardSnapshot
			{
				ShipmentsTodayCount = await shipmentsTodayCountTask,
				PendingOrderCount = await pendingOrderCountTask,
				LowStockProductCount = lowStock.productCount,
				StockRuptureProductCount = lowStock.outOfStockProductCount,
				ExpiredLotCount = validity.expiredCount,
				CriticalValidityCount = validity.criticalCount,
				WarningValidityCount = validity.warningCount,
				ReceiptsToValidateCount = receiving.expectedCount,
				ReceiptDivergenceCount = receiving.divergenceCount,
				PendingCollectionHandlingUnitCount = collections.pendingCount,
				UrgentHandlingUnitCount = collections.urgentCount,
				ActiveProductionLotCount = await activeProductionLotCountTask,
				RequiredProductCount = productionRequirements.requiredProductCount,
				UnitsToProduce = productionRequirements.unitsToProduce,
				LatestDocuments = await latestDocumentsTask,
				InProgressBatches = await inProgressBatchesTask
			};
		}

		private async Task<int> GetShipmentsTodayCountAsync()
		{
			// Counts documents of type EX whose shipment date equals the local date of today.
			var filter = new DocumentFilter
			{
				DocumentTypeId = DocumentType.EXId,
				ShipmentDate = DateTime.Today
			};

			return await _documentService.GetCountAsync(filter, false);
		}

		private async Task<int> GetPendingOrderCountAsync()
		{
			// Passes an empty string array as the utility's third argument and counts the orders
			// it returns.
			var orders = await DocumentUtil.GetPendingCustomerOrders(_documentService, Array.Empty<string>());
			return orders.Count;
		}

		private async Task<(int productCount, int outOfStockProductCount)> GetLowStockAsync()
		{
			var rows = await ProductUtil.GetProductsWithLowStock(_inventoryService, _productService, Array.Empty<string>());
			// Product ids are deduplicated and null ids skipped, so a product in several rows
			// counts once; rows A, A and B, where only B is out of stock, give (2, 1).
			var productIds = rows.Select(x => x.Product.Id)
				.Where(id => id.HasValue)
				.Distinct();

			var outOfStockProductIds = rows.Where(x => x.IsOutOfStock)
				.Select(x => x.Product.Id)
				.Where(id => id.HasValue)
				.Distinct();

			return (productIds.Count(), outOfStockProductIds.Count());
		}

		private async Task<(int expiredCount, int criticalCount, int warningCount)> GetValidityAsync()
		{
			var risks = await InventoryUtil.GetLotValidityRisksAsync(_inventoryService);
			// Each status is counted separately by distinct non-null lot id, so two Expired rows
			// for the same lot add only 1 to expiredCount.
			var expiredCount = risks.Where(risk => risk.StatusCode == ValidityRiskStatusCode.Expired)
				.Select(risk => risk.Lot.Id)
				.Where(id => id.HasValue)
				.Distinct()
				.Count();

			var criticalCount = risks.Where(risk => risk.StatusCode == ValidityRiskStatusCode.Critical)
				.Select(risk => risk.Lot.Id)
				.Where(id => id.HasValue)
				.Distinct()
				.Count();

			var warningCount = risks.Where(risk => risk.StatusCode == ValidityRiskStatusCode.Warning)
				.Select(risk => risk.Lot.Id)
				.Where(id => id.HasValue)
				.Distinct()
				.Count();

			return (expiredCount, criticalCount, warningCount);
		}

		private async Task<(int expectedCount, int divergenceCount)> GetReceivingAsync()
		{
			// Counts open RM documents as receipts to validate; the divergence half of the tuple
			// is a fixed 0.
			var filter = new DocumentFilter
			{
				DocumentTypeId = DocumentType.RMId,
				DocumentStatusIds = new List<Guid> { DocumentStatus.OpenId }
			};

			return (await _documentService.GetCountAsync(filter, false), 0);
		}

		private async Task<(int pendingCount, int urgentCount)> GetCollectionsAsync()
		{
			// The pending count is the number of handling units returned; the urgent half of the
			// tuple is a fixed 0.
			var handlingUnits = await HandlingUnitUtil.GetPendingCollectionHandlingUnitsAsync(
				_documentService,
				_handlingUnitService,
				_inventoryService,
				_locationService
			);

			return (handlingUnits.Count, 0);
		}

		private async Task<int> GetActiveProductionLotCountAsync()
		{
			// Counts LP documents in progress, using the same filter as the in-progress batch
			// list, so that list shows at most 8 of the documents counted here.
			var filter = new DocumentFilter
			{
				DocumentTypeId = DocumentType.LPId,
				DocumentStatusIds = new List<Guid> { DocumentStatus.InProgressId }
			};

			return await _documentService.GetCountAsync(filter, false);
		}

		private async Task<(int requiredProductCount, int unitsToProduce)> GetProductionRequirementsAsync()
		{
			// Passes null for the first and third arguments and today's local date as the second.
			var requirements = await InventoryUtil.GetProductionRequirementsAsync(
				null,
				DateTime.Today,
				null,
				_documentService,
				_inventoryService,
				_productPackagingService
			);

			// Products are counted by distinct non-null id, while quantities are summed over every
			// row, duplicates included; if the sum is fractional, the int cast drops the fraction,
			// so 2.5 plus 1.25 gives 3.
			return (
				requirements.Select(x => x.Product.Id).Where(id => id.HasValue).Distinct().Count(),
				(int)requirements.Sum(x => x.QuantityToProduce)
			);
		}

		private async Task<IReadOnlyList<Document>> GetLatestDocumentsAsync()
		{
			// Names of related data loaded with each document, presumably so the dashboard can
			// show status and destination.
			var includes = new[] { "DocumentStatus", "DestinationLocation" };
			// Fetches the first page of 8 documents of any type, newest CreatedAt first; with no
			// filter, every document type competes for those slots.
			var page = await _documentService.GetPaginatedAsync(
				pageNumber: 1,
				pageSize: 8,
				filter: null,
				orderCriteria: new List<OrderCriterion<Document>>
				{
					new(d => d.CreatedAt, SortDirection.Descending)
				},
				includes: includes
			);

			return page.Items;
		}

		private async Task<IReadOnlyList<Document>> GetInProgressProductionBatchesAsync()
		{
			var filter = new DocumentFilter
			{
				DocumentTypeId = DocumentType.LPId,
				DocumentStatusIds = new List<Guid> { DocumentStatus.InProgressId }
			};

			// Loads status, product and BOM with each in-progress LP document.
			var includes = new[] { "DocumentStatus", "Product", "BOM" };
			// Returns at most 8 of the newest in-progress LP documents, sorted by CreatedAt
			// descending.
			var page = await _documentService.GetPaginatedAsync(
				pageNumber: 1,
				pageSize: 8,
				filter: filter,
				orderCriteria: new List<OrderCriterion<Document>>
				{
					new(d => d.CreatedAt, SortDirection.Descending)
				},
				includes: includes
			);

			return page.Items;
		}
	}
}
