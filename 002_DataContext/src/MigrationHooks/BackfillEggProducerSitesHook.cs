/*
 * Backfills EggProducerSites from the producer codes already stored on other tables, then links
 * rows to those sites. Run takes one timestamp and passes it through three steps in order. First,
 * internal sites are found or created from Locations codes, and each location gets its site id.
 * Second, external sites are found or created from live supplier laying houses and checked against
 * their supplier. Third, ProductionRunSupplies rows get the id of a site with the same code. A
 * missing site or a supplier mismatch throws and stops the hook.
 */
using System;
using System.Data;
using System.Linq;
using Data.Context.Interfaces;
using Microsoft.Extensions.Logging;
using Shared.Common.Entities;
using SqlKata.Execution;


namespace Data.Context.MigrationHooks;

/// <summary>
/// Migration hook; the caller supplies the QueryFactory and an open transaction, and every query
/// here is bound to that transaction.
/// </summary>
public sealed class BackfillEggProducerSitesHook : IMigrationHook
{
    public void Run(QueryFactory db, IDbTransaction transaction)
    {
        // Read once so every row written in this run gets the same CreatedDate and ModifiedDate.
        var now = DateTime.Now;
        BackfillInternal(db, transaction, now);
        BackfillExternal(db, transaction, now);
        // Runs last because it looks up sites by code and throws when none exists, so the two
        // backfills must have created them first.
        UpdateProductionRunSupplies(db, transaction, now);
    }

    private void BackfillInternal(QueryFactory db, IDbTransaction transaction, DateTime now)
    {
        // Locations → internal EggProducerSite
        var locationRows = db.Query("Locations")
            .WhereRaw("RTRIM(LTRIM(EggProducerCode)) != ''")
            .Get(transaction);

        foreach (var x in locationRows)
        {
            // The SQL filter already drops blank codes, and NULL ones too, since a NULL comparison
            // is not true; this check still guards Substring below, which throws on an empty
            // string.
            var code = ((string)x.EggProducerCode ?? string.Empty).Trim();
            if (string.IsNullOrWhiteSpace(code)) continue;

            // The first character of the trimmed code selects the production system, e.g. " B12 "
            // becomes "B12" and system "B".
            var system = code.Substring(0, 1);
            // Found by code and type together, so a second location with the same code reuses the
            // site created for the first instead of inserting a duplicate.
            var row = db.Query("EggProducerSites")
                .Where("Code", code)
                .Where("EggProducerTypeCode", "internal")
                .FirstOrDefault(transaction);

            Guid siteId;
            if (row == null)
            {
                var newRow = new
                {
                    Id = Guid.NewGuid(),
                    Code = code,
                    Description = string.Empty,
                    EggProducerTypeCode = "internal",
                    EggProductionSystemId = EggProductionSystem.IdFromCode(system),
                    CreatedDate = now,
                    ModifiedDate = now,
                    IsActive = true,
                    IsDeleted = false
                };
                db.Query("EggProducerSites").Insert(newRow, transaction);
                // Read back after the insert so the found and created cases both end with row
                // holding the stored Id.
                row = db.Query("EggProducerSites")
                    .Where("Code", code)
                    .Where("EggProducerTypeCode", "internal")
                    .FirstOrDefault(transaction);
            }

            if (row == null) throw new Exception("Failed to find or create EggProducerSite for code " + code);
            siteId = (Guid)row.Id;

            // Links the location to its site whether the site was just created or already existed.
            db.Query("Locations").Where("Id", (object)x.Id).Update(new
            {
                EggProducerSiteId = siteId,
                ModifiedDate = now
            }, transaction);
        }
    }

    private void BackfillExternal(QueryFactory db, IDbTransaction transaction, DateTime now)
    {
        // SupplierLayingHouses + their Supplier → external EggProducerSite
        var rows = db.Query("SupplierLayingHouses")
            .Join("Suppliers", j => j.On("Suppliers.Id", "SupplierLayingHouses.SupplierId").Where("Suppliers.IsDeleted", false), "inner join")
            .Where("SupplierLayingHouses.IsDeleted", false)
            .Get(transaction);

        foreach (var x in rows)
        {
            string code = x.EggProducerCode;
            Guid supplierId = (Guid)x.SupplierId;
            var trimmedCode = (code ?? string.Empty).Trim();
            // There is no SQL filter on blank codes here, so empty or NULL codes are skipped only
            // by this check.
            if (string.IsNullOrWhiteSpace(trimmedCode)) continue;

            var system = trimmedCode.Substring(0, 1);
            var row = db.Query("EggProducerSites")
                .Where("Code", trimmedCode)
                .Where("EggProducerTypeCode", "external")
                .FirstOrDefault(transaction);

            if (row == null)
            {
                // Unlike internal sites, external ones record the owning supplier.
                var newRow = new
                {
                    Id = Guid.NewGuid(),
                    Code = trimmedCode,
                    Description = string.Empty,
                    EggProducerTypeCode = "external",
                    EggProductionSystemId = EggProductionSystem.IdFromCode(system),
                    CreatedDate = now,
                    ModifiedDate = now,
                    IsActive = true,
                    SupplierId = supplierId,
                    IsDeleted = false
                };
                db.Query("EggProducerSites").Insert(newRow, transaction);
                row = db.Query("EggProducerSites")
                    .Where("Code", trimmedCode)
                    .Where("EggProducerTypeCode", "external")
                    .FirstOrDefault(transaction);
            }

            if (row == null) throw new Exception("Failed to find or create EggProducerSite for code " + trimmedCode);

            // Assert supplier matches
            var rowSupplierId = (Guid)row.SupplierId;
            // A site is found again by code and type alone, so if two laying houses of different
            // suppliers share a code, the second one stops the hook here.
            if (rowSupplierId != supplierId)
            {
                throw new Exception(string.Format("EggProducerSite {0} has SupplierId {1} which does not match expected SupplierId {2}", row.Id, rowSupplierId, supplierId));
            }
        }
    }

    /// <summary>
    /// Matches a site by code alone, without the type filter used by the backfills, and sets its Id
    /// on each Lots row with a non-blank code.
    /// </summary>
    private void UpdateLots(QueryFactory db, IDbTransaction transaction, DateTime now)
    {
        // Lots → set EggProducerSiteId only
        var rows = db.Query("Lots").WhereRaw("RTRIM(LTRIM(EggProducerCode)) != ''").Get(transaction);
        foreach (var x in rows)
        {
            string code = (x.EggProducerCode ?? string.Empty).Trim();
            if (string.IsNullOrWhiteSpace(code)) continue;
            var row = db.Query("EggProducerSites").Where("Code", code).FirstOrDefault(transaction);
            if (row == null) throw new Exception("Failed to find EggProducerSite for code " + code);
            Guid rowId = (Guid)x.Id;
            Guid expectedId = (Guid)row.Id;
            db.Query("Lots").Where("Id", rowId).Update(new { EggProducerSiteId = expectedId, ModifiedDate = now }, transaction);
        }
    }

    /// <summary>
    /// Same lookup and update as for Lots, applied to ProductionBatches.
    /// </summary>
    private void UpdateProductionBatches(QueryFactory db, IDbTransaction transaction, DateTime now)
    {
        // ProductionBatches → set EggProducerSiteId only
        var rows = db.Query("ProductionBatches").WhereRaw("RTRIM(LTRIM(EggProducerCode)) != ''").Get(transaction);
        foreach (var x in rows)
        {
            string code = (x.EggProducerCode ?? string.Empty).Trim();
            if (string.IsNullOrWhiteSpace(code)) continue;
            var row = db.Query("EggProducerSites").Where("Code", code).FirstOrDefault(transaction);
            if (row == null) throw new Exception("Failed to find EggProducerSite for code " + code);
            Guid rowId = (Guid)x.Id;
            Guid expectedId = (Guid)row.Id;
            db.Query("ProductionBatches").Where("Id", rowId).Update(new { EggProducerSiteId = expectedId, ModifiedDate = now }, transaction);
        }
    }

    private void UpdateProductionRunSupplies(QueryFactory db, IDbTransaction transaction, DateTime now)
    {
        // ProductionRunSupplies → set EggProducerSiteId only
        var rows = db.Query("ProductionRunSupplies").WhereRaw("RTRIM(LTRIM(EggProducerCode)) != ''").Get(transaction);
        foreach (var x in rows)
        {
            string code = (x.EggProducerCode ?? string.Empty).Trim();
            if (string.IsNullOrWhiteSpace(code)) continue;
            // Code-only lookup: a site with this code matches whether internal or external; a code
            // with no site throws and stops the hook.
            var row = db.Query("EggProducerSites").Where("Code", code).FirstOrDefault(transaction);
            if (row == null) throw new Exception("Failed to find EggProducerSite for code " + code);
            Guid rowId = (Guid)x.Id;
            Guid expectedId = (Guid)row.Id;
            db.Query("ProductionRunSupplies").Where("Id", rowId).Update(new { EggProducerSiteId = expectedId, ModifiedDate = now }, transaction);
        }
    }
}
