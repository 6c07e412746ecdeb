/*
 * Checks the permission catalogue against the static Permission fields declared on the type. It
 * covers lookup by code, which is case-sensitive here, the size and contents of the full list,
 * that codes are unique, and the filtering and order of each area's list.
 */
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Erp.Tests.Shared;

public class PermissionCatalogueTests
{
    [Fact]
    public void FromCode_finds_a_listed_permission_and_refuses_an_unknown_code()
    {
        Assert.Same(Permission.AccessBackoffice, Permission.FromCode("access.backoffice"));
        Assert.Equal(PermissionAreaCode.Access, Permission.FromCode("access.backoffice").Area.Code);
        Assert.Throws<ArgumentException>(() => Permission.FromCode("Access.Backoffice"));
    }

    [Fact]
    public void Every_declared_permission_is_in_the_catalogue_and_each_area_lists_by_sort_order()
    {
        // Reflection collects every public static field of type Permission, so a field declared
        // but left out of the catalogue makes the counts differ.
        var declared = typeof(Permission).GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
            .Where(f => f.FieldType == typeof(Permission))
            .Select(f => (Permission)f.GetValue(null)!)
            .ToList();

        Assert.Equal(declared.Count, Permission.List().Count);
        Assert.All(declared, p => Assert.Contains(p, Permission.List()));
        Assert.Equal(declared.Count, declared.Select(p => p.Code).Distinct().Count());

        foreach (PermissionAreaCode area in Enum.GetValues<PermissionAreaCode>())
        {
            var list = Permission.List(area);
            Assert.All(list, p => Assert.Equal(area, p.AreaCode));
            // The codes are compared with a copy sorted by SortOrder, which checks that List(area)
            // already returns them in that order.
            Assert.Equal(list.OrderBy(p => p.SortOrder).Select(p => p.Code), list.Select(p => p.Code));
        }
    }
}
