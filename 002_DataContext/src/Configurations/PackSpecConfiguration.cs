/*
 * Maps the pack spec header: the shared base setup, a Code that must be unique among rows not
 * soft-deleted, and four child collections (operation types, products, levels, warehouses), each
 * linked through PackSpecId.
 */
using Shared.Common.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Data.Context.Configurations;

internal class PackSpecConfiguration : BaseEntityConfiguration<PackSpec>
{
    public override void Configure(EntityTypeBuilder<PackSpec> builder)
    {
        base.Configure(builder);

        // Because of the filter, a deleted spec does not block its code: a live row may use code
        // "A" while a row with IsDeleted = 1 still holds it.
        builder.HasIndex(e => e.Code)
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        // NoAction on all four collections: deleting a pack spec does not remove its children, and
        // the database rejects the delete while child rows still point at it.
        builder.HasMany(ps => ps.PackSpecOperationTypes)
            .WithOne(psp => psp.PackSpec)
            .HasForeignKey(psp => psp.PackSpecId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasMany(ps => ps.PackSpecProducts)
            .WithOne(psp => psp.PackSpec)
            .HasForeignKey(psp => psp.PackSpecId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasMany(ps => ps.PackSpecLevels)
            .WithOne(psp => psp.PackSpec)
            .HasForeignKey(psp => psp.PackSpecId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasMany(ps => ps.PackSpecWarehouses)
            .WithOne(psp => psp.PackSpec)
            .HasForeignKey(psp => psp.PackSpecId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
