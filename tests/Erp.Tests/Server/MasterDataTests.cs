/*
 * Exercises master-data operations of the running server: suppliers, products, egg sizes, producer
 * sites, sequence counters, locations, roles, users, terminals and egg grader products. Each test
 * saves its own rows under random codes and reads them back by id, code, reference or search to
 * check what was stored. All tests share one server and database, so rows from other tests remain
 * and no test expects an empty table. The last two tests go through a client-side service rather
 * than the hub, each on a grader made by a shared helper.
 */
using Microsoft.AspNetCore.SignalR;
using Shared.Client.Services;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;
using Shared.Events.Services;

namespace Erp.Tests.Server;

/// <summary>
/// Joins the collection that shares one ServerFixture; xUnit runs the classes of a collection one
/// after another on the same database.
/// </summary>
[Collection(ServerCollection.Name)]
public class MasterDataTests(ServerFixture server)
{
    /// <summary>
    /// Appends the first 8 hex digits of a new Guid, so Unique("S") is "S" plus 8 characters and
    /// never repeats a code left by another test.
    /// </summary>
    private static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N")[..8];

    // partners save, find, navigate, delete; the supplier validator refuses a code already used
    [Fact]
    public async Task Suppliers_save_find_navigate_delete_and_a_used_code_is_refused()
    {
        var code = Unique("S");
        // Each supplier gets its own random VAT number, so the refused save further down repeats
        // only the code.
        var first = await server.Hub.Supplier_SaveAsync(new Supplier { Code = code + "A", Name = "Aviário A", VatNumber = Unique("5"), IsActive = true });
        var second = await server.Hub.Supplier_SaveAsync(new Supplier { Code = code + "B", Name = "Aviário B", VatNumber = Unique("5"), IsActive = true });

        var found = await server.Hub.Supplier_FindByCodeAsync(code + "A");
        Assert.Equal(first, found!.Id);
        List<SerializableOrderCriterion> byCode = [new(nameof(Supplier.Code), SortDirection.Ascending)];
        // GetNext returns the supplier after first in ascending code order; the two codes share a
        // stem and end in A and B, so B comes next.
        Assert.Equal(second, (await server.Hub.Supplier_GetNextAsync(first, byCode))!.Id);

        // The validator's refusal reaches the client as a HubException carrying the server's
        // message.
        var refused = await Assert.ThrowsAsync<HubException>(() =>
            server.Hub.Supplier_SaveAsync(new Supplier { Code = code + "A", Name = "Outro", VatNumber = Unique("5"), IsActive = true }));
        Assert.Contains("Código já utilizado", refused.Message);

        // Delete takes the entity read back, not an id; afterwards the old id finds nothing.
        Assert.True(await server.Hub.Supplier_DeleteAsync(found));
        Assert.Null(await server.Hub.Supplier_FindByIdAsync(first));
    }

    // a product saved through the hub is found by reference and by search
    [Fact]
    public async Task Product_saved_through_the_hub_is_found_by_reference_and_search()
    {
        var reference = Unique("P");
        var id = await server.Hub.Product_AddAsync(new Product
        {
            Reference = reference, Name = "Caixa 30", GTIN = "", Barcode = "", AltReference = "", UOMId = UOM.BaseUnitId,
            ProductTypeId = ProductType.PackingMaterialId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true
        });

        Assert.Equal(id, (await server.Hub.Product_FindByReferenceAsync(reference))!.Id);
        // Page 1 of 10 rows searched by the unique reference can match only this product, so the
        // page holds exactly one item.
        var page = await server.Hub.Product_GetPaginatedAsync(1, 10, reference);
        Assert.Equal(id, Assert.Single(page.Items).Id);
    }

    // egg sizes and producer sites (on a seeded production system)
    [Fact]
    public async Task Egg_size_and_producer_site_are_saved_and_read_back()
    {
        var sizeId = await server.Hub.EggSize_SaveAsync(new EggSize { Code = Unique("L"), Name = "L", MinWeight = 63, MaxWeight = 73 });
        Assert.Equal(73, (await server.Hub.EggSize_FindByIdAsync(sizeId))!.MaxWeight);

        // Takes the first production system seeded in the database, since a site needs an existing
        // system id.
        var system = (await server.Hub.EggProductionSystem_GetAllAsync())[0];
        var code = Unique("PT");
        var siteId = await server.Hub.EggProducerSite_SaveAsync(new EggProducerSite { Code = code, EggProductionSystemId = system.Id, IsActive = true });
        Assert.Equal(siteId, (await server.Hub.EggProducerSite_FindByCodeAsync(code))!.Id);
    }

    // lot and SSCC numbers count up per scope; a packing centre (root, in its country) with a warehouse under it
    [Fact]
    public async Task Sequence_numbers_and_locations()
    {
        // A random 7-digit prefix gives counter scopes no earlier call used: (prefix, 3) gives 1
        // then 2, and (prefix, 4) is a separate scope that starts again at 1.
        var prefix = Random.Shared.Next(1000000, 9999999).ToString();
        Assert.Equal(1, await server.Hub.SequenceCounter_GetNextSsccNumberAsync(prefix, 3));
        Assert.Equal(2, await server.Hub.SequenceCounter_GetNextSsccNumberAsync(prefix, 3));
        Assert.Equal(1, await server.Hub.SequenceCounter_GetNextSsccNumberAsync(prefix, 4));

        // A random day among 3000 from 2001; another test may draw the same day, so only the step
        // of one between two allocations is checked.
        var day = new DateTime(2001, 1, 1).AddDays(Random.Shared.Next(3000));
        var lot = await server.Hub.SequenceCounter_AllocateNextLotNumberAsync(day);
        Assert.Equal(lot + 1, await server.Hub.SequenceCounter_AllocateNextLotNumberAsync(day));

        var portugal = await server.Hub.Country_FindByIso2Async("PT");
        Assert.NotNull(portugal);
        // The packing centre is a root location carrying the country; the warehouse below it has a
        // ParentId and no country.
        var centreId = await server.Hub.Location_AddAsync(new Location
        {
            Code = Unique("C"), Name = "Centro", TypeId = LocationType.PackingCentreId, CountryId = portugal.Id, IsActive = true
        });
        var warehouseId = await server.Hub.Location_AddAsync(new Location
        {
            Code = Unique("W"), Name = "Armazém", TypeId = LocationType.WarehouseId, ParentId = centreId, IsActive = true
        });
        Assert.Equal(centreId, (await server.Hub.Location_FindByIdAsync(warehouseId))!.ParentId);
    }

    // a role with a permission, a user in it, and a terminal found by code
    [Fact]
    public async Task Role_user_and_terminal_are_saved_with_their_links()
    {
        var roleId = await server.Hub.Role_AddAsync(new Role
        {
            Name = Unique("R"), IsActive = true, UserRoles = [],
            RolePermissions = [new RolePermission { PermissionCode = Permission.AccessTerminalTouch.Code }]
        });
        var userId = await server.Hub.User_AddAsync(new User
        {
            Username = Unique("u"), Name = "Op", IsActive = true, UserRoles = [new UserRole { RoleId = roleId }]
        });
        // The include path loads each user role, its role and that role's permissions, which this
        // check reads through user.Permissions.
        var user = await server.Hub.User_FindByIdAsync(userId, ["UserRoles.Role.RolePermissions"]);
        Assert.Contains(user.Permissions, p => p.Code == Permission.AccessTerminalTouch.Code);

        var code = Unique("T");
        var terminalId = await server.Hub.Terminal_AddAsync(new Terminal { Code = code, Name = "Balança", TerminalTypeId = TerminalType.FixedId });
        Assert.Equal(terminalId, (await server.Hub.Terminal_FindByCodeAsync(code))!.Id);
    }

    /// <summary>
    /// Creates a new packing centre in Portugal and a two-track grader in it with the first seeded
    /// grader type; each test gets its own grader, so codes such as "01" never clash.
    /// </summary>
    private async Task<Guid> AddEggGraderAsync()
    {
        var portugal = await server.Hub.Country_FindByIso2Async("PT");
        var centreId = await server.Hub.Location_AddAsync(new Location { Code = Unique("C"), Name = "Centro", TypeId = LocationType.PackingCentreId, CountryId = portugal!.Id, IsActive = true });
        return await server.Hub.EggGrader_AddAsync(new EggGrader
        {
            Code = Unique("G"), Name = "Classificadora", NumTracks = 2, PackingCenterLocationId = centreId,
            EggGraderTypeId = (await server.Hub.EggGraderType_GetAllAsync())[0].Id, ImportPath = "", ExportPath = "", ZoneLaneMappingStr = ""
        });
    }

    // an egg grader product deleted through the client's service is gone from its grader's list
    [Fact]
    public async Task Egg_grader_product_deleted_through_the_client_service_is_gone()
    {
        var graderId = await AddEggGraderAsync();
        var service = new ApiEggGraderProductService(server.Client, new EntityEventStore());
        var id = await service.SaveAsync(new EggGraderProduct { EggGraderId = graderId, Code = "01", Name = "Classe L" });

        // The product is picked by id from its grader's list, and that instance is passed to
        // DeleteAsync.
        Assert.True(await service.DeleteAsync((await service.GetByEggGraderIdAsync(graderId)).Single(p => p.Id == id)));

        Assert.Empty(await service.GetByEggGraderIdAsync(graderId));
    }

    // egg grader products saved as a batch through the client's service are stored for their grader
    [Fact]
    public async Task Egg_grader_products_saved_as_a_batch_through_the_client_service_are_stored()
    {
        var graderId = await AddEggGraderAsync();
        var service = new ApiEggGraderProductService(server.Client, new EntityEventStore());

        // Both products go in one call; the result holds an id for each created row.
        var result = await service.SaveManyAsync(
        [
            new EggGraderProduct { EggGraderId = graderId, Code = "01", Name = "Classe L" },
            new EggGraderProduct { EggGraderId = graderId, Code = "02", Name = "Classe M" }
        ]);

        Assert.Equal(2, result.CreatedIds.Count);
        // Order() sorts the codes, so the check does not depend on the order the list comes back
        // in.
        Assert.Equal(["01", "02"], (await service.GetByEggGraderIdAsync(graderId)).Select(p => p.Code).Order());
    }
}
