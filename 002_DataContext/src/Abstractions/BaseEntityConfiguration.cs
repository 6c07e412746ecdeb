using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Abstractions;

/// <summary>
/// Common mapping of every BaseDbEntity: the key on Id and the CreatedAt / UpdatedAt indexes
/// (plain and limited to rows not soft-deleted). Derived configurations call base.Configure first.
/// </summary>
public abstract class BaseEntityConfiguration<T> : IEntityTypeConfiguration<T>
    where T : BaseDbEntity
{
    protected const string NotDeleted = "IsDeleted = 0";

    public virtual void Configure(EntityTypeBuilder<T> builder)
    {
        builder.HasKey(e => e.Id);

        var table = builder.Metadata.GetTableName() ?? typeof(T).Name;

        builder.HasIndex(e => e.CreatedAt);

        builder.HasIndex(e => e.CreatedAt, "IX_" + table + "_Active_CreatedAt")
            .HasFilter(NotDeleted);

        builder.HasIndex(e => e.UpdatedAt, "IX_" + table + "_Active_UpdatedAt")
            .HasFilter(NotDeleted);
    }
}
