/*
 * Maps SequenceCounter on top of the shared base entity mapping. The scope type, scope key, hash
 * and next number are required. The counter references a destination location, a packing-center
 * location and a Series. Its indexes hold at most one active counter per scope key hash and one
 * counter per scope type and hash pair. Other indexes speed lookups by series, packing center or
 * destination combined with scope type.
 */
using Data.Context.Abstractions;
using Data.Context.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Configurations;

internal class SequenceCounterConfiguration : BaseEntityConfiguration<SequenceCounter>
{
    public override void Configure(EntityTypeBuilder<SequenceCounter> builder)
    {
        base.Configure(builder);
        
        builder.Property(c => c.SequenceScopeTypeCode)
            .HasConversion(new EnumStringConverter<SequenceScopeTypeCode>(SequenceScopeTypeCode.Lot))
            .IsRequired();

        builder.Property(l => l.ScopeKey)
            .IsRequired();


        builder.Property(l => l.ScopeKeyHash)
            .IsRequired();

        builder.Property(l => l.NextNumber)
            .IsRequired();


        // === Filtered Unique (activos)
        builder.HasIndex(x => x.ScopeKeyHash)
            .IsUnique()
            .HasFilter("IsDeleted = 0");


        // NoAction on all three references means deleting a location or series is not cascaded to
        // counters, and the database rejects the delete while a counter still points at it.
        builder.HasOne<Location>(x => x.DestinationLocation)
            .WithMany()
            .HasForeignKey(x => x.DestinationLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<Location>(x => x.PackingCenterLocation)
            .WithMany()
            .HasForeignKey(x => x.PackingCenterLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne<Series>(x => x.Series)
            .WithMany() // Series não navega de volta
            .HasForeignKey(x => x.SeriesId)
            .OnDelete(DeleteBehavior.NoAction);


        // Unlike the filtered index above, this one has no IsDeleted filter, so soft-deleted rows
        // still hold their type and hash pair.
        builder.HasIndex(sc => new { sc.SequenceScopeTypeCode, sc.ScopeKeyHash }, "UX_SequenceCounters_ScopeType_ScopeKeyHash")
            .IsUnique();

        builder.HasIndex(sc => new { sc.SeriesId, sc.SequenceScopeTypeCode }, "IX_SequenceCounters_Series_ScopeType");

        // Rows with no packing center are left out of this index, and the destination index below
        // leaves out rows with no destination in the same way.
        builder.HasIndex(sc => new { sc.PackingCenterLocationId, sc.SequenceScopeTypeCode }, "IX_SequenceCounters_PackingCenter_ScopeType")
            .HasFilter("PackingCenterLocationId IS NOT NULL");

        builder.HasIndex(sc => new { sc.DestinationLocationId, sc.SequenceScopeTypeCode }, "IX_SequenceCounters_DestinationLocation_ScopeType")
            .HasFilter("DestinationLocationId IS NOT NULL");
    }
}
