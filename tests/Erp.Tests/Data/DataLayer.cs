using Data.Context.DbContexts;
using Data.Context.Interfaces;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Server.Infrastructure;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;

namespace Erp.Tests.Data;

/// <summary>
/// The services as the server registers them (ServiceConfiguration), on an in-memory SQLite database
/// that the program's migrations build.
/// </summary>
public sealed class DataLayer : IDisposable
{
    private readonly SqliteConnection _connection = new("DataSource=:memory:");
    private readonly ServiceProvider _root;
    private readonly IServiceScope _scope;

    public DataLayer()
    {
        _connection.Open();
        var services = new ServiceCollection();
        ServiceConfiguration.ConfigureServices(services);
        services.RemoveAll<IDbContextOptionsConfiguration<AppDbContext>>();
        services.AddDbContext<AppDbContext>(o => o.UseSqlite(_connection, s => s.MigrationsAssembly("Migrations.Sqlite")));
        _root = services.BuildServiceProvider();
        _scope = _root.CreateScope();
        Get<IMigrationService>().ApplyPendingMigrations();
    }

    public T Get<T>() where T : notnull => _scope.ServiceProvider.GetRequiredService<T>();

    /// <summary>The scope the services come from (the web client tests resolve the pages' services here).</summary>
    public IServiceProvider Services => _scope.ServiceProvider;

    public void Dispose()
    {
        _scope.Dispose();
        _root.Dispose();
        _connection.Dispose();
    }

    public async Task<(Location Building, Location W1, Location W2, Guid SeriesId, Guid ProductId, UOM Unit)> SeedAsync()
    {
        var locations = Get<ILocationRepository>();
        var building = await locations.AddAsync(new Location { Code = "B1", Name = "Building", TypeId = LocationType.PackingCentreId, IsActive = true });
        var w1 = await locations.AddAsync(new Location { Code = "W1", Name = "Warehouse 1", TypeId = LocationType.WarehouseId, ParentId = building.Id, IsActive = true });
        var w2 = await locations.AddAsync(new Location { Code = "W2", Name = "Warehouse 2", TypeId = LocationType.WarehouseId, ParentId = building.Id, IsActive = true });
        var seriesId = await Get<ISeriesService>().SaveAsync(new Series { Code = "A", Name = "Série A" });
        var unit = await Get<IUOMService>().GetSystemBaseUnitAsync();
        var productId = await Get<IProductService>().SaveAsync(new Product
        {
            Reference = "P001", Name = "Caixa", GTIN = "5600000000017", UOMId = unit.Id, Barcode = "", AltReference = "",
            ProductTypeId = ProductType.PackingMaterialId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true
        });
        return (building, w1, w2, seriesId, productId, unit);
    }

    public static Document StockIn(Guid seriesId, Guid statusId, Guid locationId, Guid productId, UOM unit, decimal quantity, HandlingUnit? handlingUnit = null) => new()
    {
        DocumentTypeId = DocumentType.SIId,
        SeriesId = seriesId,
        DocumentStatusId = statusId,
        Date = DateTime.Today,
        DestinationLocationId = locationId,
        DocumentLines =
        [
            new DocumentLine
            {
                ProductId = productId, UOMId = unit.Id, MainUOMId = unit.Id, Quantity = quantity, MainUOMQuantity = quantity,
                UOMToMainNumerator = 1, UOMToMainDenominator = 1,
                DocumentLineAllocations =
                [
                    new DocumentLineAllocation
                    {
                        ProductId = productId, UOMId = unit.Id, MainUOMId = unit.Id, Quantity = quantity, MainUOMQuantity = quantity,
                        UOMToMainNumerator = 1, UOMToMainDenominator = 1, UOMName = "u", UOMAbbreviation = "u",
                        DestinationLocationId = locationId, DestinationHandlingUnit = handlingUnit
                    }
                ]
            }
        ]
    };
}
