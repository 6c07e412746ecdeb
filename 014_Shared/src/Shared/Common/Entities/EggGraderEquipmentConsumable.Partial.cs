/*
 * Maps consumables used by a piece of grader equipment, each tied to a product and a unit of
 * measure, with create and partial-update helpers. Consumables are deleted along with their
 * equipment through a cascade, and each product may be listed at most once per equipment. GetNewId
 * sets every field from its arguments and calls Update only to assign the id, set the timestamps
 * and clear IsDeleted. Update then handles later edits, changing only the arguments that are
 * non-null.
 */
using PolyType;
using System.Text.Json;

namespace Shared.Common.Entities;

public partial class EggGraderEquipmentConsumable : BaseEntity
{
    public static void SetupKeyAndIndex(EntityTypeBuilder<EggGraderEquipmentConsumable> builder)
    {
        builder.HasKey(x => x.Id);

        builder
            .HasOne(x => x.EggGraderEquipment)
            .WithMany(x => x.EggGraderEquipmentConsumables)
            .HasForeignKey(x => x.EggGraderEquipmentId)
            .OnDelete(DeleteBehavior.Cascade);

        builder.HasOne(x => x.Product).WithMany(x => x.EggGraderEquipmentConsumables).HasForeignKey(x => x.ProductId);

        builder.HasOne(x => x.UOM).WithMany(x => x.EggGraderEquipmentConsumables).HasForeignKey(x => x.UOMId);

        // The key is unique per organization, equipment and product, so the same product cannot be
        // configured twice on one equipment, even when one of the rows is soft-deleted.
        builder.HasIndex(x => new { x.OrganizationId, x.EggGraderEquipmentId, x.ProductId }).IsUnique();

        builder.HasIndex(x => new { x.OrganizationId, x.Id }).IsUnique();
        builder.HasIndex(x => new { x.IsDeleted, x.OrganizationId, x.EggGraderEquipmentId });
    }

    public static Guid GetNewId(
        Guid productId,
        decimal ratePerThousandEggs,
        Guid UOMId,
        bool isActive,
        Guid organizationId,
        TimeBasedId32 id,
        Guid? eggGraderEquipmentId = null,
        Product? product = null,
        UOM? uom = null,
        Guid? createdByUserId = null,
        Guid? updatedByUserId = null
    )
    {
        var result = new EggGraderEquipmentConsumable
        {
            EggGraderEquipmentId = eggGraderEquipmentId,
            ProductId = productId,
            RatePerThousandEggs = ratePerThousandEggs,
            UOMId = UOMId,
            IsActive = isActive,
            OrganizationId = organizationId,
            Product = product,
            UOM = uom,
            CreatedByUserId = createdByUserId,
            UpdatedByUserId = updatedByUserId
        };
        Update(result, newId: id);
        return result.Id!.Value;
    }

    public static EggGraderEquipmentConsumable Update(
        EggGraderEquipmentConsumable dest,
        Guid? newId = null,
        Guid? eggGraderEquipmentId = null,
        Guid? productId = null,
        decimal? ratePerThousandEggs = null,
        Guid? UOMId = null,
        bool? isActive = null,
        Product? product = null,
        UOM? uom = null,
        Guid? createdByUserId = null,
        Guid? updatedByUserId = null
    )
    {
        dest.Id = newId ?? dest.Id;
        dest.EggGraderEquipmentId = eggGraderEquipmentId ?? dest.EggGraderEquipmentId;
        dest.ProductId = productId ?? dest.ProductId;
        // Rate and IsActive are nullable here so that leaving an argument out can be told apart
        // from a real value. ratePerThousandEggs: 0m and isActive: false are written, while null
        // is not.
        dest.RatePerThousandEggs = ratePerThousandEggs ?? dest.RatePerThousandEggs;
        dest.UOMId = UOMId ?? dest.UOMId;
        dest.IsActive = isActive ?? dest.IsActive;
        dest.Product = product ?? dest.Product;
        dest.UOM = uom ?? dest.UOM;
        dest.CreatedByUserId = createdByUserId ?? dest.CreatedByUserId;
        dest.UpdatedByUserId = updatedByUserId ?? dest.UpdatedByUserId;

        dest.CreatedAt = dest.IsDeleted || dest.CreatedAt != default ? dest.CreatedAt : DateTime.UtcNow;
        dest.UpdatedAt = DateTime.UtcNow;

        dest.IsDeleted = false;
        return dest;
    }
}
