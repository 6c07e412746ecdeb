/*
 * Maps egg defect records, each owned by an organization, and provides a create helper that
 * returns an id and a partial-update helper. GetNewId sets the code, name, organization and user
 * ids, then lets Update assign the id, set the timestamps and clear IsDeleted before returning the
 * id.
 */
using PolyType;

namespace Shared.Common.Entities;

public partial class EggDefect : BaseEntity
{
    public static void SetupKeyAndIndex(EntityTypeBuilder<EggDefect> builder)
    {
        builder.HasKey(e => e.Id);

        builder.HasOne(x => x.Organization).WithMany(x => x.EggDefects).HasForeignKey(x => x.OrganizationId);

        // Code is unique within an organization; names may repeat and are indexed only for lookup.
        builder.HasIndex(x => new { x.OrganizationId, x.Code }).IsUnique();
        builder.HasIndex(x => new { x.OrganizationId, x.Name });

        builder.HasIndex(x => new { x.OrganizationId, x.Id }).IsUnique();
        builder.HasIndex(x => new { x.IsDeleted, x.OrganizationId });
    }

    public static Guid GetNewId(
        string code,
        string name,
        Guid organizationId,
        TimeBasedId32 id,
        Guid? createdByUserId = null,
        Guid? updatedByUserId = null
    )
    {
        var result = new EggDefect
        {
            Code = code,
            Name = name,
            OrganizationId = organizationId,
            CreatedByUserId = createdByUserId,
            UpdatedByUserId = updatedByUserId
        };
        Update(result, newId: id);
        return result.Id!.Value;
    }

    public static EggDefect Update(
        EggDefect dest,
        Guid? newId = null,
        string? code = null,
        string? name = null,
        Guid? createdByUserId = null,
        Guid? updatedByUserId = null
    )
    {
        dest.Id = newId ?? dest.Id;
        dest.Code = code ?? dest.Code;
        dest.Name = name ?? dest.Name;
        dest.CreatedByUserId = createdByUserId ?? dest.CreatedByUserId;
        dest.UpdatedByUserId = updatedByUserId ?? dest.UpdatedByUserId;

        // Once CreatedAt is set, as on any second call, only UpdatedAt moves. For example,
        // updating a defect created earlier keeps its original CreatedAt.
        dest.CreatedAt = dest.IsDeleted || dest.CreatedAt != default ? dest.CreatedAt : DateTime.UtcNow;
        dest.UpdatedAt = DateTime.UtcNow;

        dest.IsDeleted = false;
        return dest;
    }
}
