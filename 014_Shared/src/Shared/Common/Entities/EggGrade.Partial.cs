/*
 * Maps an organization's egg grades together with the products that reference them, and supplies
 * create and partial-update helpers. SetupKeyAndIndex declares the one-to-many link from grade to
 * products through EggGradeId, plus per-organization indexes. GetNewId fills in a grade, leaves
 * the id, timestamps and deleted flag to Update, and returns only the id.
 */
using PolyType;

namespace Shared.Common.Entities;

public partial class EggGrade : BaseEntity
{
    public static void SetupKeyAndIndex(EntityTypeBuilder<EggGrade> builder)
    {
        builder.HasKey(e => e.Id);

        // The relationship is configured from the grade side, so each Product carries an
        // EggGradeId pointing back to its grade.
        builder.HasMany(x => x.Products).WithOne(x => x.EggGrade).HasForeignKey(x => x.EggGradeId);

        builder.HasOne(x => x.Organization).WithMany(x => x.EggGrades).HasForeignKey(x => x.OrganizationId);

        // Code is unique per organization; Name is indexed but not unique.
        builder.HasIndex(x => new { x.OrganizationId, x.Code }).IsUnique();
        builder.HasIndex(x => new { x.OrganizationId, x.Name });

        builder.HasIndex(x => new { x.OrganizationId, x.Id }).IsUnique();
        builder.HasIndex(x => new { x.IsDeleted, x.OrganizationId });
    }

    public static Guid GetNewId(
        string code,
        string name,
        string description,
        Guid organizationId,
        TimeBasedId32 id,
        List<Product>? products = null,
        Guid? createdByUserId = null,
        Guid? updatedByUserId = null
    )
    {
        var result = new EggGrade
        {
            Code = code,
            Name = name,
            Description= description,
            OrganizationId = organizationId,
            Products = products,
            CreatedByUserId = createdByUserId,
            UpdatedByUserId = updatedByUserId,
        };
        Update(result, newId: id);
        return result.Id!.Value;
    }

    public static EggGrade Update(
        EggGrade dest,
        Guid? newId = null,
        string? code = null,
        string? name = null,
        string? description = null,
        List<Product>? products = null,
        Guid? createdByUserId = null,
        Guid? updatedByUserId = null
    )
    {
        dest.Id = newId ?? dest.Id;
        dest.Code = code ?? dest.Code;
        dest.Name = name ?? dest.Name;
        dest.Description = description ?? dest.Description;
        // The list reference itself is assigned. A non-null empty list replaces the existing
        // collection with an empty one, while null leaves the current list in place.
        dest.Products = products ?? dest.Products;
        dest.CreatedByUserId = createdByUserId ?? dest.CreatedByUserId;
        dest.UpdatedByUserId = updatedByUserId ?? dest.UpdatedByUserId;

        dest.CreatedAt = dest.IsDeleted || dest.CreatedAt != default ? dest.CreatedAt : DateTime.UtcNow;
        dest.UpdatedAt = DateTime.UtcNow;

        dest.IsDeleted = false;
        return dest;
    }
}
