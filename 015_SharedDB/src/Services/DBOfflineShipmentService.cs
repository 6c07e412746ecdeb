/*
 * Persists offline shipments with their lines and each line's allocations, then moves fully
 * fulfilled origin documents to finished. AddAsync and UpdateAsync both go through _saveAsync,
 * which validates, copies navigation ids into foreign keys, computes main-unit quantities, and
 * gives new records a number and barcode. It then saves header, lines and allocations inside one
 * transaction. Saving works top-down: the header is written with its children detached, its lines
 * are diffed against the stored ones, and each saved line then diffs its own allocations. Entity
 * events are raised after the save, following the commit whenever this service opened the
 * transaction.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Validators;
using Shared.DB.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Shared.DB.Services
{
    /// <summary>
    /// Only the repositories and the shared AppDbContext do the work here; _dbContext and
    /// _entityEventStore come from the base class, which receives the same shipment repository.
    /// </summary>
    public class DBOfflineShipmentService
        : DBBaseEntityService<OfflineShipment, OfflineShipmentFilter>, IOfflineShipmentService
    {
        private readonly IDocumentService _documentService;
        private readonly IOfflineShipmentRepository _offlineShipmentRepository;
        private readonly IOfflineShipmentLineRepository _offlineShipmentLineRepository;
        private readonly IOfflineShipmentLineAllocationRepository _offlineShipmentLineAllocationRepository;
        private readonly IProductRepository _productRepository;
        private readonly IUOMRepository _uomRepository;

        /// <summary>
        /// One validator instance per service, used for every save before anything is written or a
        /// transaction is opened.
        /// </summary>
        private readonly OfflineShipmentValidator _offlineShipmentValidator = new OfflineShipmentValidator();

        public DBOfflineShipmentService(AppDbContext dbContext, IDocumentService documentService,
            IOfflineShipmentRepository offlineShipmentRepository,
            IOfflineShipmentLineRepository offlineShipmentLineRepository,
            IOfflineShipmentLineAllocationRepository offlineShipmentLineAllocationRepository,
            IProductRepository productRepository,
            IUOMRepository uomRepository,
            IEntityEventStore entityEventStore) : base(dbContext, offlineShipmentRepository, entityEventStore)
        {
            _documentService = documentService;
            _offlineShipmentRepository = offlineShipmentRepository;
            _offlineShipmentLineRepository = offlineShipmentLineRepository;
            _offlineShipmentLineAllocationRepository = offlineShipmentLineAllocationRepository;
            _productRepository = productRepository;
            _uomRepository = uomRepository;
        }

        public async Task<int> GetCountAsync(OfflineShipmentFilter filter = null, bool includeDeleted = false)
        {
            return await _offlineShipmentRepository.GetCountAsync(filter, includeDeleted);
        }

        public async Task<OfflineShipment> FindByBarcodeAsync(string barcode, string[]? includes = null)
        {
            // Looks the shipment up by its Barcode column; what comes back when nothing matches is
            // up to the repository's FindByAsync.
            return await _offlineShipmentRepository.FindByAsync(d => d.Barcode, barcode, includes);
        }

        /// <summary>
        /// Two created events come from one call: _saveAsync raises one for Document with the same
        /// id, and this raises one for OfflineShipment.
        /// </summary>
        public async override Task<Guid> AddAsync(OfflineShipment offlineShipment)
        {
            var id = await _saveAsync(offlineShipment);
            await _entityEventStore.Raise(new EntityCreatedEvent<OfflineShipment, Guid>(id));
            return id;
        }

        /// <summary>
        /// As with AddAsync, _saveAsync has already raised an updated or created event for
        /// Document. The choice depends on whether Id was null, so calling this with an Id-less
        /// shipment saves it as new.
        /// </summary>
        public async override Task<Guid> UpdateAsync(OfflineShipment offlineShipment)
        {
            var id = await _saveAsync(offlineShipment);
            await _entityEventStore.Raise(new EntityUpdatedEvent<OfflineShipment, Guid>(id));
            return id;
        }

        public async Task<Guid> _saveAsync(OfflineShipment offlineShipment)
        {
            // Validation runs first, so an invalid shipment throws before any lookup, id copy or
            // transaction begins.
            await AssertOfflineShipmentIsValid(offlineShipment);

            offlineShipment.OfflineShipmentLines ??= new List<OfflineShipmentLine>();

            // CustomerId and OriginLocationId are taken from the navigation only when still null.
            // DeliveryCustomerAddressId and CarrierId are overwritten whenever their navigation is
            // present. These copies must happen here, because _SaveDocumentAsync clears all four
            // navigations.
            if (offlineShipment.CustomerId == null && offlineShipment.Customer != null)
                offlineShipment.CustomerId = offlineShipment.Customer.Id;

            if (offlineShipment.DeliveryCustomerAddress != null)
                offlineShipment.DeliveryCustomerAddressId = offlineShipment.DeliveryCustomerAddress.Id;

            if (offlineShipment.OriginLocationId == null && offlineShipment.OriginLocation != null)
                offlineShipment.OriginLocationId = offlineShipment.OriginLocation.Id;

            if (offlineShipment.Carrier != null)
                offlineShipment.CarrierId = offlineShipment.Carrier.Id;

            // Joins an ambient transaction when one exists; then transaction is null, and commit
            // or rollback is left to whoever opened it. The using disposes only a transaction
            // started here.
            using var transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            try
            {
                // Runs before the number is assigned, so a missing product or unit throws inside
                // the try and rolls back.
                await FillRedundantFields(offlineShipment);

                // Only new shipments get a number and barcode; an update keeps whatever Number and
                // Barcode it carries.
                if (offlineShipment.Id == null)
                {
                    await FillNumber(offlineShipment);
                    await FillBarcode(offlineShipment);
                }

                // Captured before saving, because the repository's AddAsync returns the shipment
                // with Id filled in.
                var isNew = offlineShipment.Id == null;

                offlineShipment = await _SaveDocumentAsync(offlineShipment);
                var documentId = offlineShipment.Id.Value;
                // Runs inside the same transaction, after lines are saved, so the reload sees the
                // new lines and their origin documents.
                await CheckOriginDocumentStatus(documentId);

                if (transaction != null) await transaction.CommitAsync();

                // Raised after the commit when this method owns the transaction. Inside an outer
                // transaction they fire before that outer commit.
                if (isNew)
                    await _entityEventStore.Raise(new EntityCreatedEvent<Document, Guid>(documentId));
                else
                    await _entityEventStore.Raise(new EntityUpdatedEvent<Document, Guid>(documentId));

                return documentId;
            }
            catch
            {
                // The exception is rethrown either way; with an ambient transaction nothing is
                // rolled back here.
                if (transaction != null) await transaction.RollbackAsync();
                throw;
            }
        }

        private async Task AssertOfflineShipmentIsValid(OfflineShipment offlineShipment)
        {
            var result = _offlineShipmentValidator.Validate(offlineShipment);
            if (!result.IsValid)
                throw new Exception("Expedição Offline inválida: " + result.Reason);
        }

        /// <summary>
        /// Clears header navigations so the repository writes only the foreign-key ids, and
        /// detaches the lines into a local list so the header is saved alone. The lines are then
        /// synced against the saved Id.
        /// </summary>
        private async Task<OfflineShipment> _SaveDocumentAsync(OfflineShipment offlineShipment)
        {
            offlineShipment.Customer = null;
            offlineShipment.DeliveryCustomerAddress = null;
            offlineShipment.OriginLocation = null;
            offlineShipment.Carrier = null;

            var offlineShipmentLines = offlineShipment.OfflineShipmentLines?.ToList() ?? new List<OfflineShipmentLine>();
            offlineShipment.OfflineShipmentLines = null;

            if (offlineShipment.Id == null)
            {
                offlineShipment = await _offlineShipmentRepository.AddAsync(offlineShipment);
            }
            else
            {
                // An update for an Id with no stored record throws, which rolls back the
                // transaction in _saveAsync.
                var existing = await FindByIdAsync(offlineShipment.Id.Value);
                if (existing == null)
                    throw new InvalidOperationException("Document not found.");
                offlineShipment = await _offlineShipmentRepository.UpdateAsync(offlineShipment);
            }

            await SyncOfflineShipmentLines(offlineShipment, offlineShipmentLines);
            return offlineShipment;
        }

        /// <summary>
        /// Reloads the saved shipment with lines and allocations, gathers the distinct
        /// OriginDocumentIds, and fetches their fulfilment states in one call. Each origin document
        /// of type ECId that is Fulfilled and currently Confirmed is set to "finished". Lines
        /// without an origin, missing documents and other types are skipped.
        /// </summary>
        protected async Task CheckOriginDocumentStatus(Guid offlineShipmentId)
        {
            var includes = new[] {
                nameof(OfflineShipment.OfflineShipmentLines),
                nameof(OfflineShipment.OfflineShipmentLines) + "." + nameof(OfflineShipmentLine.OfflineShipmentLineAllocations)
            };
            var offlineShipment = await FindByIdAsync(offlineShipmentId, includes);
            if (offlineShipment == null) return;

            var offlineShipmentLines = offlineShipment.OfflineShipmentLines ?? new List<OfflineShipmentLine>();
            var originDocumentIds = offlineShipmentLines
                .Where(x => x.OriginDocumentId != null)
                .Select(x => x.OriginDocumentId!.Value)
                .Distinct()
                .ToList();

            // With no origin documents there is nothing to check, and GetFulfilmentStatesAsync is
            // never called.
            if (originDocumentIds.Count == 0) return;

            var fulfillmentStates = await _documentService.GetFulfilmentStatesAsync(originDocumentIds);

            foreach (var originDocumentId in originDocumentIds)
            {
                var originDocument = await _documentService.FindByIdAsync(originDocumentId);
                if (originDocument == null) continue;
                if (originDocument.DocumentTypeId != DocumentType.ECId) continue;

                // An id absent from the returned states counts as NotFulfilled, so it never
                // triggers the status change.
                var fulfillmentState = fulfillmentStates.TryGetValue(originDocumentId, out var state)
                    ? state
                    : FulfillmentStateCode.NotFulfilled;

                if (fulfillmentState == FulfillmentStateCode.Fulfilled
                    && originDocument.DocumentStatusId == DocumentStatus.ConfirmedId)
                {
                    await _documentService.SetDocumentStatusAsync(originDocumentId, "finished");
                }
            }
        }

        /// <summary>
        /// Stored maximum plus one, for example 41 becomes 42. The maximum is read inside the save
        /// transaction.
        /// </summary>
        private async Task<int> GetNextNumber()
        {
            return (await _offlineShipmentRepository.GetMaxNumberAsync()) + 1;
        }

        /// <summary>
        /// For each line and each of its allocations, this resolves ProductId and UOMId from their
        /// navigations when they are unset, then clears the navigations. It loads the product and
        /// its unit to set MainUOMId and MainUOMQuantity. Any missing product or unit throws and
        /// aborts the save.
        /// </summary>
        private async Task FillRedundantFields(OfflineShipment offlineShipment)
        {
            foreach (var offlineShipmentLine in offlineShipment.OfflineShipmentLines ?? new List<OfflineShipmentLine>())
            {
                // Strip fluent navigations so EF doesn't try INSERT/UPDATE the products
                // / UOMs through the line's FK graph.
                if (offlineShipmentLine.Product != null)
                {
                    if (offlineShipmentLine.ProductId == null)
                        offlineShipmentLine.ProductId = offlineShipmentLine.Product.Id;
                }
                offlineShipmentLine.Product = null;

                if (offlineShipmentLine.UOM != null)
                {
                    if (offlineShipmentLine.UOMId == null)
                        offlineShipmentLine.UOMId = offlineShipmentLine.UOM.Id;
                }
                offlineShipmentLine.UOM = null;

                // If both ProductId and Product were null, .Value on the empty nullable throws
                // InvalidOperationException before the repository is called.
                var product = await _productRepository.FindByIdAsync(offlineShipmentLine.ProductId!.Value)
                    ?? throw new Exception("Produto não econtrado (FillRedundantFields)");
                var productUom = await _uomRepository.FindByIdAsync(product.UOMId!.Value)
                    ?? throw new Exception("Unidade de produto não econtrada (FillRedundantFields)");
                offlineShipmentLine.MainUOMId = productUom.Id;
                // Quantity converted to the product's main unit. For example, Quantity 3 with
                // numerator 12 and denominator 1 gives 36.
                offlineShipmentLine.MainUOMQuantity = offlineShipmentLine.Quantity * offlineShipmentLine.UOMToMainNumerator / offlineShipmentLine.UOMToMainDenominator;

                // The line's own unit is loaded only to prove it exists. Unlike allocations, lines
                // get no UOMName or UOMAbbreviation copied.
                var lineUom = await _uomRepository.FindByIdAsync(offlineShipmentLine.UOMId!.Value);
                if (lineUom == null)
                    throw new Exception("Unidade não econtrada (FillRedundantFields)");

                foreach (var allocation in offlineShipmentLine.OfflineShipmentLineAllocations ?? new List<OfflineShipmentLineAllocation>())
                {
                    if (allocation.Product != null)
                    {
                        if (allocation.ProductId == null)
                            allocation.ProductId = allocation.Product.Id;
                    }
                    allocation.Product = null;

                    if (allocation.UOM != null)
                    {
                        if (allocation.UOMId == null)
                            allocation.UOMId = allocation.UOM.Id;
                    }
                    allocation.UOM = null;

                    var allocationProduct = await _productRepository.FindByIdAsync(allocation.ProductId!.Value)
                        ?? throw new Exception("Produto não econtrado (FillRedundantFields)");
                    var allocationProductUom = await _uomRepository.FindByIdAsync(allocationProduct.UOMId!.Value)
                        ?? throw new Exception("Unidade de produto não econtrada (FillRedundantFields)");
                    var allocationUom = await _uomRepository.FindByIdAsync(allocation.UOMId!.Value)
                        ?? throw new Exception("Unidade não econtrada (FillRedundantFields)");

                    // Allocations copy the name and abbreviation of their own unit, while
                    // MainUOMId points to the product's base unit.
                    allocation.UOMName = allocationUom.Name;
                    allocation.UOMAbbreviation = allocationUom.Abbreviation;
                    allocation.MainUOMId = allocationProductUom.Id;
                    // Same conversion as the line: Quantity 5, numerator 1 and denominator 5 give
                    // 1 in the main unit.
                    allocation.MainUOMQuantity = allocation.Quantity * allocation.UOMToMainNumerator / allocation.UOMToMainDenominator;
                }
            }
        }

        private async Task FillNumber(OfflineShipment offlineShipment)
        {
            offlineShipment.Number = await GetNextNumber();
            await Task.CompletedTask;
        }

        private static async Task FillBarcode(OfflineShipment offlineShipment)
        {
            // D6 zero-pads to at least six digits, so 42 becomes "OE000042", while 1234567 stays
            // seven digits as "OE1234567".
            offlineShipment.Barcode = $"OE{offlineShipment.Number:D6}";
            await Task.CompletedTask;
        }

        /// <summary>
        /// Diffs incoming lines against the stored ones: Id null means add, any Id means update,
        /// and stored lines whose Id is not among the incoming ones are deleted. For example,
        /// stored {A,B,C} and incoming {A, new} delete B and C, add the new line and update A.
        /// Deletes run first.
        /// </summary>
        private async Task SyncOfflineShipmentLines(OfflineShipment offlineShipment, List<OfflineShipmentLine> offlineShipmentLines)
        {
            var oldData = await _offlineShipmentLineRepository.GetByAsync(d => d.OfflineShipmentId, offlineShipment.Id!.Value);

            var recordsToAdd = offlineShipmentLines.Where(ps => (ps.Id == null)).ToList();
            var recordsToUpdate = offlineShipmentLines.Where(ps => (ps.Id != null)).ToList();
            // An empty incoming list deletes every stored line of the shipment.
            var recordsToDelete = oldData.ExceptBy(recordsToUpdate.Select(x => x.Id), cps => cps.Id).ToList();

            foreach (var record in recordsToDelete)
                await _offlineShipmentLineRepository.DeleteAsync(record);

            foreach (var record in recordsToAdd)
            {
                // The parent Id is set on every line, including updated ones, so a line coming
                // from another shipment is moved to this one.
                record.OfflineShipmentId = offlineShipment.Id;
                await SaveOfflineShipmentLineAsync(record);
            }
            foreach (var record in recordsToUpdate)
            {
                record.OfflineShipmentId = offlineShipment.Id;
                await SaveOfflineShipmentLineAsync(record);
            }
        }

        /// <summary>
        /// Copies Product and UOM ids from any navigation still attached, overwriting existing ids,
        /// then clears the navigation. Allocations are detached before the line is written and
        /// synced afterward against the line's saved Id.
        /// </summary>
        private async Task<OfflineShipmentLine> SaveOfflineShipmentLineAsync(OfflineShipmentLine offlineShipmentLine)
        {
            if (offlineShipmentLine.Product != null)
            {
                offlineShipmentLine.ProductId = offlineShipmentLine.Product.Id;
                offlineShipmentLine.Product = null;
            }
            if (offlineShipmentLine.UOM != null)
            {
                offlineShipmentLine.UOMId = offlineShipmentLine.UOM.Id;
                offlineShipmentLine.UOM = null;
            }

            var offlineShipmentLineAllocations = offlineShipmentLine.OfflineShipmentLineAllocations ?? new List<OfflineShipmentLineAllocation>();
            offlineShipmentLine.OfflineShipmentLineAllocations = null;

            // New lines go through AddAsync; lines that carry an Id use AddOrUpdateAsync.
            if (offlineShipmentLine.Id == null)
                offlineShipmentLine = await _offlineShipmentLineRepository.AddAsync(offlineShipmentLine);
            else
                offlineShipmentLine = await _offlineShipmentLineRepository.AddOrUpdateAsync(offlineShipmentLine);

            await SyncOfflineShipmentLineAllocations(offlineShipmentLine, offlineShipmentLineAllocations);
            return offlineShipmentLine;
        }

        /// <summary>
        /// Same add, update and delete diff as for lines, scoped to one line's stored allocations;
        /// deletes run first.
        /// </summary>
        private async Task SyncOfflineShipmentLineAllocations(OfflineShipmentLine offlineShipmentLine, List<OfflineShipmentLineAllocation> offlineShipmentLineAllocation)
        {
            var oldData = await _offlineShipmentLineAllocationRepository.GetByAsync(dla => dla.OfflineShipmentLineId, offlineShipmentLine.Id!.Value);

            var itemsToAdd = offlineShipmentLineAllocation.Where(b => (b.Id == null)).ToList();
            var itemsToUpdate = offlineShipmentLineAllocation.Where(b => (b.Id != null)).ToList();
            // An empty allocation list removes all stored allocations of this line.
            var itemsToDelete = oldData.ExceptBy(itemsToUpdate.Select(x => x.Id), cb => cb.Id).ToList();

            foreach (var record in itemsToDelete)
                await _offlineShipmentLineAllocationRepository.DeleteAsync(record);

            foreach (var record in itemsToAdd)
            {
                // The line Id comes from the saved line returned by the repository, so new lines
                // already have one here.
                record.OfflineShipmentLineId = offlineShipmentLine.Id!.Value;
                await SaveOfflineShipmentLineAllocationAsync(record);
            }
            foreach (var record in itemsToUpdate)
            {
                record.OfflineShipmentLineId = offlineShipmentLine.Id!.Value;
                await SaveOfflineShipmentLineAllocationAsync(record);
            }
        }

        private async Task<OfflineShipmentLineAllocation> SaveOfflineShipmentLineAllocationAsync(OfflineShipmentLineAllocation offlineShipmentLineAllocation)
        {
            // Also clears the back-reference to the line and the ProductPackaging navigation,
            // keeping only their foreign-key ids for the write.
            offlineShipmentLineAllocation.OfflineShipmentLine = null;
            if (offlineShipmentLineAllocation.UOM != null)
            {
                offlineShipmentLineAllocation.UOMId = offlineShipmentLineAllocation.UOM.Id;
                offlineShipmentLineAllocation.UOM = null;
            }
            if (offlineShipmentLineAllocation.Product != null)
            {
                offlineShipmentLineAllocation.ProductId = offlineShipmentLineAllocation.Product.Id;
                offlineShipmentLineAllocation.Product = null;
            }
            if (offlineShipmentLineAllocation.ProductPackaging != null)
            {
                offlineShipmentLineAllocation.ProductPackagingId = offlineShipmentLineAllocation.ProductPackaging.Id;
                offlineShipmentLineAllocation.ProductPackaging = null;
            }

            if (offlineShipmentLineAllocation.Id == null)
                offlineShipmentLineAllocation = await _offlineShipmentLineAllocationRepository.AddAsync(offlineShipmentLineAllocation);
            else
                offlineShipmentLineAllocation = await _offlineShipmentLineAllocationRepository.AddOrUpdateAsync(offlineShipmentLineAllocation);

            return offlineShipmentLineAllocation;
        }
    }
}
