using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class EmployeeConfiguration : BaseEntityConfiguration<Employee>
{
    public override void Configure(EntityTypeBuilder<Employee> builder)
    {
        base.Configure(builder);

        // Filtered unique so a soft-deleted employee's Code (employee number) can be reused for a new employee.
        builder.HasIndex(e => e.Code).IsUnique().HasFilter("IsDeleted = 0");
        builder.HasIndex(e => e.UserId).IsUnique().HasFilter("UserId is not null and IsDeleted = 0"); // 1-to-0..1; null UserId must not conflict
        builder.Property(e => e.Name).IsRequired();

        builder.HasOne(e => e.User).WithOne().HasForeignKey<Employee>(e => e.UserId).OnDelete(deleteBehavior: DeleteBehavior.SetNull);

        builder.HasIndex(e => new { e.Name, e.Id }, "IX_Employees_Active_Name").HasFilter("IsDeleted = 0");
    }
}
