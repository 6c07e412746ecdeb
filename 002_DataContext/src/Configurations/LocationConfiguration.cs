/*
 * Maps locations into a tree through ParentId, with links to a required type and to a producer
 * site. Every index is limited to rows where IsDeleted is 0 through the shared Active filter text.
 * The grader/track and producer site indexes add IS NOT NULL conditions. The indexes cover lookups
 * by parent, virtual flag, type, capability flags, producer site and name.
 */
using Data.Context.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Configurations;

internal class LocationConfiguration : BaseEntityConfiguration<Location>
{
    /// <summary>
    /// This filter text is appended to every index filter below, so changing it changes them all at
    /// once.
    /// </summary>
    private const string Active = "IsDeleted = 0";

    public override void Configure(EntityTypeBuilder<Location> builder)
    {
        base.Configure(builder);

        builder.Property(l => l.Code).HasMaxLength(10);
        builder.Property(l => l.TypeId).IsRequired();
        // Filtered unique so null grader/track pairs and soft-deleted locations don't conflict.
        builder.HasIndex(e => new { e.EggGraderId, e.EggGraderTrackNum }).IsUnique()
            .HasFilter($"{Active} AND EggGraderId IS NOT NULL AND EggGraderTrackNum IS NOT NULL");

        // --- Indexes for the location search filter/sort shapes.
        builder.HasIndex(x => new { x.ParentId, x.Id }, "IX_Locations_Active_Parent")
            .IncludeProperties(x => new { x.IsVirtual, x.TypeId })
            .HasFilter($"{Active}");

        // With IsVirtual leading, a query filtering on the virtual flag and parent can seek here,
        // and TypeId is included so the query needs no lookup of the base row.
        builder.HasIndex(x => new { x.IsVirtual, x.ParentId, x.Id }, "IX_Locations_Active_Virtual_Parent")
            .IncludeProperties(x => new { x.TypeId })
            .HasFilter($"{Active}");

        builder.HasIndex(x => new { x.TypeId, x.Id }, "IX_Locations_Active_Type")
            .IncludeProperties(x => new { x.ParentId, x.IsVirtual })
            .HasFilter($"{Active}");

        builder.HasOne<LocationType>(c => c.Type).WithMany(c => c.Locations).HasForeignKey(c => c.TypeId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne<EggProducerSite>(c => c.EggProducerSite).WithMany(c => c.Locations).HasForeignKey(c => c.EggProducerSiteId).OnDelete(DeleteBehavior.NoAction);

        // This self-reference forms the tree, and NoAction means deleting a location is not
        // cascaded to its children.
        builder.HasOne<Location>(c => c.Parent).WithMany(c => c.Children).HasForeignKey(c => c.ParentId).OnDelete(DeleteBehavior.NoAction);

        // --- Indexes for the filter/sort shapes locations get queried by, each limited to active rows.
        // EggProducerSiteId is a sparse FK, so its index is filtered to assigned rows only.
        builder.HasIndex(l => new { l.IsActive, l.TypeId, l.Id }, "IX_Locations_Active_IsActive_Type")
           .HasFilter($"{Active}");
        // Each capability flag leads its own index, followed by TypeId and Id. For example,
        // CanReceiveEggs = 1 AND TypeId = 3 seeks straight to the matching rows in Id order.
        builder.HasIndex(l => new { l.CanReceiveEggs, l.TypeId, l.Id }, "IX_Locations_Active_CanReceiveEggs_Type")
           .HasFilter($"{Active}");
        builder.HasIndex(l => new { l.CanStoreFinishedProducts, l.TypeId, l.Id }, "IX_Locations_Active_CanStoreFinishedProducts_Type")
           .HasFilter($"{Active}");
        builder.HasIndex(l => new { l.CanSupplyProductionComponents, l.TypeId, l.Id }, "IX_Locations_Active_CanSupplyProductionComponents_Type")
           .HasFilter($"{Active}");
        builder.HasIndex(l => new { l.EggProducerSiteId, l.TypeId, l.Id }, "IX_Locations_Active_EggProducerSite_Type")
           .HasFilter($"{Active} AND EggProducerSiteId IS NOT NULL");

        // Id after Name orders rows that have equal names, so a sort by name and then Id is served
        // in index order.
        builder.HasIndex(l => new { l.Name, l.Id }, "IX_Locations_Active_Name")
           .HasFilter($"{Active}");
    }
}
