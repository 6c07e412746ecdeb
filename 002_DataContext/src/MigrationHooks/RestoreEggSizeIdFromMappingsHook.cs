/*
 * Migration hook that reverses the egg-size mapping for every product with the fixed
 * ProductTypeId. It writes a size from a non-deleted ProductEggSizeMappings row back into
 * Products.EggSizeId, or null when there is none, and sets UpdatedAt.
 */
using System.Data;
using Data.Context.Interfaces;
using SqlKata.Execution;

namespace Data.Context.MigrationHooks;

#region Migration hooks
public sealed class RestoreEggSizeIdFromMappingsHook : IMigrationHook
{
    public void Run(QueryFactory db, IDbTransaction transaction)
    {
        var eggTypeId = Guid.Parse("0180263B-94CA-44C7-85F1-AF1890782E62");

        var eggProductIds = db.Query("Products")
            .Select("Id")
            .Where(
                "ProductTypeId",
                eggTypeId)
            .Get(transaction)
            .ToList()
            .Select(product => (Guid)product.Id)
            .ToArray();

        if (eggProductIds.Length == 0)
        {
            return;
        }

        var mappings = db.Query("ProductEggSizeMappings")
            .Select(
                "ProductId",
                "EggSizeId")
            .WhereIn(
                "ProductId",
                eggProductIds)
            .Where(
                "IsDeleted",
                false)
            .Get(transaction)
            .ToList();

        // When a product has several live mappings, First keeps whichever row the database
        // returned first, since the query has no ordering.
        var eggSizeIdByProductId = mappings
            .GroupBy(mapping => (Guid)mapping.ProductId)
            .ToDictionary(
                group => group.Key,
                group => (Guid)group.First().EggSizeId);

        var now = DateTime.UtcNow;

        // Runs one UPDATE per product; products without a mapping are still updated, which sets
        // EggSizeId to null.
        foreach (var productId in eggProductIds)
        {
            Guid? eggSizeId = eggSizeIdByProductId.TryGetValue(
                productId,
                out var resolvedEggSizeId)
                ? resolvedEggSizeId
                : null;

            // The anonymous object's property names become the updated column names.
            var update = new
            {
                EggSizeId = eggSizeId,
                UpdatedAt = now,
            };

            db.Query("Products")
                .Where(
                    "Id",
                    productId)
                .Update(
                    update,
                    transaction);
        }
    }
}
#endregion
