/*
 * Maps ProductionRun as the root of a production run: required links to origin and destination
 * locations, the egg grader and the status, plus child collections of products, supplies and
 * batches. Lookup links use NoAction, so a referenced location, grader or status cannot be deleted
 * while runs point at it. Child links cascade, so deleting a run removes its children and, through
 * the product and product-batch configurations, their batch allocations and boxes. Indexes cover
 * active runs by grader, status, location and date.
 */
using Data.Context.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class ProductionRunConfiguration : BaseEntityConfiguration<ProductionRun>
{
    public override void Configure(EntityTypeBuilder<ProductionRun> builder)
    {
        // Base mapping comes first so the entity-specific settings below take precedence on shared
        // properties.
        base.Configure(builder);

        builder.Property(c => c.Date).IsRequired();
        builder.Property(c => c.OriginLocationId).IsRequired();
        builder.Property(c => c.DestinationLocationId).IsRequired();
        builder.Property(c => c.EggGraderId).IsRequired();
        builder.Property(c => c.ProductionRunStatusId).IsRequired();

        builder
            .HasOne(c => c.OriginLocation)
            .WithMany()
            .HasForeignKey(c => c.OriginLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(c => c.DestinationLocation)
            .WithMany()
            .HasForeignKey(c => c.DestinationLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(c => c.EggGrader)
            .WithMany()
            .HasForeignKey(c => c.EggGraderId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(c => c.ProductionRunStatus)
            .WithMany()
            .HasForeignKey(c => c.ProductionRunStatusId)
            .OnDelete(DeleteBehavior.NoAction);

        // Deleting a run deletes its products; ProductionRunProductConfiguration then cascades to
        // product batches, and ProductionRunProductBatchConfiguration carries on to boxes.
        builder
            .HasMany(c => c.ProductionRunProducts)
            .WithOne(x => x.ProductionRun)
            .HasForeignKey(c => c.ProductionRunId)
            .OnDelete(DeleteBehavior.Cascade);

        // WithOne() has no navigation, so supply rows reference their run by key only.
        builder
            .HasMany(c => c.ProductionRunSupplies)
            .WithOne()
            .HasForeignKey(c => c.ProductionRunId)
            .OnDelete(DeleteBehavior.Cascade);

        builder
            .HasMany(c => c.ProductionBatches)
            .WithOne(c => c.ProductionRun)
            .HasForeignKey(c => c.ProductionRunId)
            .OnDelete(DeleteBehavior.Cascade);

        // In each composite index the first column narrows the search and the date or status
        // follows, so for example (EggGraderId, Date) answers "runs of grader G between two dates"
        // with one range scan and also serves lookups by grader alone.
        builder
            .HasIndex(pr => new { pr.EggGraderId, pr.ProductionRunStatusId }, "IX_ProductionRuns_Active_EggGrader_Status")
            .HasFilter("IsDeleted = 0");

        builder
            .HasIndex(pr => pr.ProductionRunStatusId, "IX_ProductionRuns_Active_Status")
            .HasFilter("IsDeleted = 0");

        builder
            .HasIndex(pr => new { pr.ProductionRunStatusId, pr.Date }, "IX_ProductionRuns_Active_Status_Date")
            .HasFilter("IsDeleted = 0");

        builder
            .HasIndex(pr => new { pr.EggGraderId, pr.Date }, "IX_ProductionRuns_Active_EggGrader_Date")
            .HasFilter("IsDeleted = 0");

        builder
            .HasIndex(pr => new { pr.OriginLocationId, pr.Date }, "IX_ProductionRuns_Active_OriginLocation_Date")
            .HasFilter("IsDeleted = 0");

        builder
            .HasIndex(pr => new { pr.DestinationLocationId, pr.Date }, "IX_ProductionRuns_Active_DestinationLocation_Date")
            .HasFilter("IsDeleted = 0");
    }
}
