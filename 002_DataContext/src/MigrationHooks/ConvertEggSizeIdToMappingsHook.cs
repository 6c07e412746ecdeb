/*
 * Migration hook that copies the EggSizeId column of products with one fixed ProductTypeId into
 * ProductEggSizeMappings rows, all inside the migration's transaction. It reads the products,
 * deletes their existing mappings, then bulk-inserts one mapping per product whose EggSizeId is
 * set.
 */
using Data.Context.Interfaces;
using System.Data;
using SqlKata.Execution;

namespace Data.Context.MigrationHooks;

#region Migration hooks
public sealed class ConvertEggSizeIdToMappingsHook : IMigrationHook
{
    public void Run(
        QueryFactory db,
        IDbTransaction transaction)
    {
        var eggTypeId = Guid.Parse("0180263B-94CA-44C7-85F1-AF1890782E62");

        var products = db.Query("Products")
            .Select(
                "Id",
                "EggSizeId")
            .Where(
                "ProductTypeId",
                eggTypeId)
            .Get(transaction)
            .ToList();

        var productIds =
            products
                .Select(product => (Guid)product.Id)
                .ToArray();

        // With no matching products there is nothing to delete or map.
        if (productIds.Length == 0)
        {
            return;
        }

        // Make the data migration idempotent.
        // If an old mapping already exists for one of these egg products, remove it first.
        db.Query("ProductEggSizeMappings")
            .WhereIn(
                "ProductId",
                productIds)
            .Delete(transaction);

        // One timestamp fills CreatedAt and UpdatedAt on every inserted row.
        var now = DateTime.UtcNow;

        var mappingRows = products
            .Where(product => product.EggSizeId is Guid)
            .Select(product => new object[]
            {
                Guid.NewGuid(),
                (Guid)product.Id,
                (Guid)product.EggSizeId,
                now,
                now,
                false,
            })
            .ToArray();

        if (mappingRows.Length == 0)
        {
            return;
        }

        db.Query("ProductEggSizeMappings")
            .Insert(
                new[]
                {
                    "Id",
                    "ProductId",
                    "EggSizeId",
                    "CreatedAt",
                    "UpdatedAt",
                    "IsDeleted",
                },
                mappingRows,
                transaction);
    }
}
#endregion
