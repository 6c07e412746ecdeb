/*
 * Defines the Entity Framework Core unit of work for the whole entity model. Each DbSet property
 * is a queryable, trackable set for one entity type from Shared.Common.Entities, and all of them
 * share one change tracker per context instance. The host supplies provider and connection
 * settings through the constructor's options. EF then calls OnConfiguring, where two interceptors
 * are attached to every instance. It builds the model once through OnModelCreating, which applies
 * the per-entity configuration classes and then the seed rows. Reads go through the DbSets, and
 * writes are collected by the change tracker until SaveChanges sends them.
 */
using Microsoft.EntityFrameworkCore;
using Data.Context.Configurations;
using Shared.Common.Entities;
using Data.Context.Interceptors;
using Data.Context.Seeds;


namespace Data.Context.DbContexts;

/// <summary>
/// Sealed, so no derived context can override OnConfiguring or OnModelCreating and skip the
/// interceptors or configurations set up below. The only constructor needs a
/// DbContextOptions&lt;AppDbContext&gt;, so instances are built by dependency injection or by a
/// factory that supplies those options.
/// </summary>
public sealed class AppDbContext : DbContext
{
/// <summary>
/// The null! initialisers only quiet nullable warnings. C# runs them first, and then the DbContext
/// base constructor assigns a real set to each public settable DbSet property, so these are not
/// null once construction finishes.
/// </summary>
public DbSet<Address> Addresses { get; set; } = null!;
public DbSet<BOM> BOMs { get; set; } = null!;
public DbSet<BOMLine> BOMLines { get; set; } = null!;
public DbSet<Carrier> Carriers { get; set; } = null!;
public DbSet<Company> Companies { get; set; } = null!;
public DbSet<Country> Countries { get; set; } = null!;
public DbSet<Customer> Customers { get; set; } = null!;
public DbSet<CustomerAddress> CustomerAddresses { get; set; } = null!;
public DbSet<Document> Documents { get; set; } = null!;
public DbSet<DocumentLine> DocumentLines { get; set; } = null!;
public DbSet<DocumentLineAllocation> DocumentLineAllocations { get; set; } = null!;
public DbSet<DocumentProductionBatch> DocumentProductionBatches { get; set; } = null!;
public DbSet<DocumentStatus> DocumentStatuses { get; set; } = null!;
public DbSet<DocumentStatusChange> DocumentStatusChanges { get; set; } = null!;
public DbSet<DocumentType> DocumentTypes { get; set; } = null!;
public DbSet<DocumentTypeDocumentStatusMapping> DocumentTypeDocumentStatusMappings { get; set; } = null!;
public DbSet<Driver> Drivers { get; set; } = null!;
public DbSet<EggDefect> EggDefects { get; set; } = null!;
public DbSet<EggGrader> EggGraders { get; set; } = null!;
public DbSet<EggGraderProduct> EggGraderProducts { get; set; } = null!;
public DbSet<EggGraderType> EggGraderTypes { get; set; } = null!;
public DbSet<EggGrade> EggGrades { get; set; } = null!;
public DbSet<EggGraderEquipment> EggGraderEquipments { get; set; } = null!;
public DbSet<EggGraderEquipmentConsumable> EggGraderEquipmentConsumables { get; set; } = null!;
public DbSet<EggGraderLayingHouse> EggGraderLayingHouses { get; set; } = null!;
public DbSet<EggGraderProductionSystemMapping> EggGraderProductionSystemMappings { get; set; } = null!;
public DbSet<EggGraderProductMapping> EggGraderProductMappings { get; set; } = null!;
public DbSet<EggProducerSite> EggProducerSites { get; set; } = null!;
public DbSet<EggProductionSystem> EggProductionSystems { get; set; } = null!;
public DbSet<EggSize> EggSizes { get; set; } = null!;
public DbSet<Employee> Employees { get; set; } = null!;
public DbSet<HandlingUnit> HandlingUnits { get; set; } = null!;
public DbSet<HandlingUnitProduct> HandlingUnitProducts { get; set; } = null!;
public DbSet<HandlingUnitType> HandlingUnitTypes { get; set; } = null!;
public DbSet<Location> Locations { get; set; } = null!;
public DbSet<LocationType> LocationTypes { get; set; } = null!;
public DbSet<Lot> Lots { get; set; } = null!;
public DbSet<LotType> LotTypes { get; set; } = null!;
public DbSet<OfflineShipment> OfflineShipments { get; set; } = null!;
public DbSet<OfflineShipmentLine> OfflineShipmentLines { get; set; } = null!;
public DbSet<OfflineShipmentLineAllocation> OfflineShipmentLineAllocations { get; set; } = null!;
public DbSet<PackagingMaterialAllocation> PackagingMaterialAllocations { get; set; } = null!;
public DbSet<PackagingMaterialType> PackagingMaterialTypes { get; set; } = null!;
public DbSet<PackSpec> PackSpecs { get; set; } = null!;
public DbSet<PackSpecLevel> PackSpecLevels { get; set; } = null!;
public DbSet<PackSpecOperationType> PackSpecOperationTypes { get; set; } = null!;
public DbSet<PackSpecProduct> PackSpecProducts { get; set; } = null!;
public DbSet<PackSpecMaterial> PackSpecMaterials { get; set; } = null!;
public DbSet<PackSpecWarehouse> PackSpecWarehouses { get; set; } = null!;
public DbSet<Product> Products { get; set; } = null!;
public DbSet<ProductEggSizeMapping> ProductEggSizeMappings { get; set; } = null!;
public DbSet<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMappings { get; set; } = null!;
public DbSet<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMappingMappings { get; set; } = null!;
public DbSet<ProductLocationStockSetting> ProductLocationStockSettings { get; set; } = null!;
public DbSet<ProductPackaging> ProductPackagings { get; set; } = null!;
public DbSet<ProductPackagingLine> ProductPackagingLines { get; set; } = null!;
public DbSet<ProductType> ProductTypes { get; set; } = null!;
public DbSet<ProductSupplier> ProductSuppliers { get; set; } = null!;
public DbSet<ProductUom> ProductUoms { get; set; } = null!;
public DbSet<ProductionBatch> ProductionBatches { get; set; } = null!;
public DbSet<ProductionRun> ProductionRuns { get; set; } = null!;
public DbSet<ProductionRunBox> ProductionRunBoxes { get; set; } = null!;
public DbSet<ProductionRunStatus> ProductionRunStatuses { get; set; } = null!;
public DbSet<ProductionRunProduct> ProductionRunProducts { get; set; } = null!;
public DbSet<ProductionRunProductBatch> ProductionRunProductBatches { get; set; } = null!;
public DbSet<ProductionRunSupply> ProductionRunSupplies { get; set; } = null!;
public DbSet<ProductionRunSupplyBatch> ProductionRunSupplyBatches { get; set; } = null!;
public DbSet<ProductionRunSupplyStatus> ProductionRunSupplyStatuses { get; set; } = null!;
public DbSet<ProductionRunProductionOrder> ProductionRunProductionOrders { get; set; } = null!;
public DbSet<ProductionState> ProductionStates { get; set; } = null!;
public DbSet<Role> Roles { get; set; } = null!;
public DbSet<RolePermission> RolePermissions { get; set; } = null!;
public DbSet<SequenceCounter> SequenceCounters { get; set; } = null!;
public DbSet<Series> Series { get; set; } = null!;
public DbSet<StockTrackingType> StockTrackingTypes { get; set; } = null!;
public DbSet<Supplier> Suppliers { get; set; } = null!;
public DbSet<SupplierProductType> SupplierProductTypes { get; set; } = null!;
public DbSet<Terminal> Terminals { get; set; } = null!;
public DbSet<TerminalDocumentTemplateRule> TerminalDocumentTemplateRules { get; set; } = null!;
public DbSet<TerminalQuickLocation> TerminalQuickLocations { get; set; } = null!;
public DbSet<TerminalScreen> TerminalScreens { get; set; } = null!;
public DbSet<TerminalState> TerminalStates { get; set; } = null!;
public DbSet<TerminalTemplate> TerminalTemplates { get; set; } = null!;
public DbSet<TerminalTemplateScreen> TerminalTemplateScreens { get; set; } = null!;
public DbSet<TerminalType> TerminalTypes { get; set; } = null!;
public DbSet<TerminalPrinter> TerminalPrinters { get; set; } = null!;
public DbSet<TradeLot> TradeLots { get; set; } = null!;
/// <summary>
/// Unless the UOM and UOMCategory configurations set a table name, EF's convention takes the table
/// name from the DbSet property name. Renaming these properties could then change the mapped table,
/// which would need a migration.
/// </summary>
public DbSet<UOM> UOM { get; set; } = null!;
public DbSet<UOMCategory> UOMCategory { get; set; } = null!;
public DbSet<User> Users { get; set; } = null!;
public DbSet<UserRole> UserRoles { get; set; } = null!;
public DbSet<Vehicle> Vehicles { get; set; } = null!;
public DbSet<VersionInfo> VersionInfos { get; set; } = null!;
    /// <summary>
    /// All provider, connection and logging settings come from the caller. The context itself names
    /// no database provider, so whichever provider the options carry decides the SQL dialect.
    /// </summary>
    public AppDbContext(DbContextOptions<AppDbContext> options) : base(options)
    {
        // Turns lazy loading off for this instance, so reading a navigation property that was not
        // loaded issues no query and leaves it unpopulated. Code that needs related rows must
        // request them with Include or with explicit loading. This only matters when lazy-loading
        // proxies or a lazy loader are configured, but setting it here keeps the behaviour fixed
        // whatever options are passed in.
        ChangeTracker.LazyLoadingEnabled = false;
    }

    /// <summary>
    /// EF calls this for each context instance while it finalises the instance's options, after
    /// applying the options passed to the constructor. Anything added here therefore sits on top of
    /// what the host configured.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // Both interceptors are registered here rather than by the host, so every AppDbContext
        // gets them even when the caller's options do not mention them. Each call builds new
        // instances, so nothing they keep in fields is shared between contexts through this code.
        optionsBuilder.AddInterceptors(
            new MigrationHookCommandInterceptor(),
            new TimestampsSaveChangesInterceptor()
        );

        // The base DbContext implementation adds nothing, so this call keeps the usual override
        // pattern without changing the options built above.
        base.OnConfiguring(optionsBuilder);
    }
    
    /// <summary>
    /// EF runs this when the model is first needed and caches the result per context type for the
    /// process. Changes here take effect only after a restart, and a matching database schema
    /// change still needs a migration. The steps run in order: base call, entity configurations,
    /// then seed data. Seed rows therefore land on entity types already shaped by the
    /// configurations.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The base implementation configures nothing on its own. Calling it first means any line
        // below can override whatever it would set.
        base.OnModelCreating(modelBuilder);

        // Apply all entity configurations
        modelBuilder.ApplyConfiguration(new AddressConfiguration());
        // Each ApplyConfiguration call gets the entity type builder for its type and runs that
        // configuration's Configure method on it. The order here does not decide relationships,
        // because EF resolves keys and foreign keys only when the whole model is finalised. Where
        // two calls set the same facet of the same type, the later one wins.
        modelBuilder.ApplyConfiguration(new BOMConfiguration());
        modelBuilder.ApplyConfiguration(new BOMLineConfiguration());
        modelBuilder.ApplyConfiguration(new CarrierConfiguration());
        modelBuilder.ApplyConfiguration(new CompanyConfiguration());
        modelBuilder.ApplyConfiguration(new CountryConfiguration());
        modelBuilder.ApplyConfiguration(new CustomerConfiguration());
        modelBuilder.ApplyConfiguration(new CustomerAddressConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentLineConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentLineAllocationConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentProductionBatchConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentStatusConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentStatusChangeConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentTypeConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentTypeDocumentStatusMappingConfiguration());
        modelBuilder.ApplyConfiguration(new DriverConfiguration());
        modelBuilder.ApplyConfiguration(new EggDefectConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderProductConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderTypeConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderEquipmentConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderEquipmentConsumableConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderLayingHouseConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderProductionSystemMappingConfiguration());
        modelBuilder.ApplyConfiguration(new EggGraderProductMappingConfiguration());
        modelBuilder.ApplyConfiguration(new EggGradeConfiguration());
        modelBuilder.ApplyConfiguration(new EggProducerSiteConfiguration());
        modelBuilder.ApplyConfiguration(new EggProductionSystemConfiguration());
        modelBuilder.ApplyConfiguration(new EggSizeConfiguration());
        modelBuilder.ApplyConfiguration(new EmployeeConfiguration());
        modelBuilder.ApplyConfiguration(new HandlingUnitTypeConfiguration());
        modelBuilder.ApplyConfiguration(new HandlingUnitConfiguration());
        modelBuilder.ApplyConfiguration(new HandlingUnitProductConfiguration());
        modelBuilder.ApplyConfiguration(new LocationConfiguration());
        modelBuilder.ApplyConfiguration(new LocationTypeConfiguration());
        modelBuilder.ApplyConfiguration(new LotConfiguration());
        modelBuilder.ApplyConfiguration(new LotTypeConfiguration());
        modelBuilder.ApplyConfiguration(new PackagingMaterialAllocationConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecLevelConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecMaterialConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecOperationTypeConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecProductConfiguration());
        modelBuilder.ApplyConfiguration(new PackSpecWarehouseConfiguration());
        modelBuilder.ApplyConfiguration(new ProductConfiguration());
        modelBuilder.ApplyConfiguration(new ProductEggSizeMappingConfiguration());
        modelBuilder.ApplyConfiguration(new ProductHandlingUnitTypeMappingConfiguration());
        modelBuilder.ApplyConfiguration(new ProductLocationStockSettingConfiguration());
        modelBuilder.ApplyConfiguration(new ProductPackagingConfiguration());
        modelBuilder.ApplyConfiguration(new ProductPackagingLineConfiguration());
        modelBuilder.ApplyConfiguration(new ProductTypeConfiguration());
        modelBuilder.ApplyConfiguration(new ProductSupplierConfiguration());
        modelBuilder.ApplyConfiguration(new ProductUomConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionBatchConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunBoxConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunStatusConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunProductConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunProductBatchConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunProductionOrderConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunSupplyConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunSupplyBatchConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionRunSupplyStatusConfiguration());
        modelBuilder.ApplyConfiguration(new ProductionStateConfiguration());
        modelBuilder.ApplyConfiguration(new RoleConfiguration());
        modelBuilder.ApplyConfiguration(new RolePermissionConfiguration());
        modelBuilder.ApplyConfiguration(new OfflineShipmentConfiguration());
        modelBuilder.ApplyConfiguration(new OfflineShipmentLineConfiguration());
        modelBuilder.ApplyConfiguration(new OfflineShipmentLineAllocationConfiguration());
        modelBuilder.ApplyConfiguration(new DocumentProductionBatchConfiguration());
        modelBuilder.ApplyConfiguration(new SequenceCounterConfiguration());
        modelBuilder.ApplyConfiguration(new SeriesConfiguration());
        modelBuilder.ApplyConfiguration(new StockTrackingTypeConfiguration());
        modelBuilder.ApplyConfiguration(new SupplierConfiguration());
        modelBuilder.ApplyConfiguration(new SupplierProductTypeConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalDocumentTemplateRuleConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalQuickLocationConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalScreenConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalStateConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalTemplateConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalTemplateScreenConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalTypeConfiguration());
        modelBuilder.ApplyConfiguration(new TerminalPrinterConfiguration());
        modelBuilder.ApplyConfiguration(new TradeLotConfiguration());
        modelBuilder.ApplyConfiguration(new UOMConfiguration());
        modelBuilder.ApplyConfiguration(new UOMCategoryConfiguration());
        modelBuilder.ApplyConfiguration(new UserConfiguration());
        modelBuilder.ApplyConfiguration(new UserRoleConfiguration());
        modelBuilder.ApplyConfiguration(new VehicleConfiguration());
        // New entity configurations belong in this list. An entity type that is reachable only
        // through a DbSet or a navigation still enters the model, but its table, keys and column
        // rules then come from EF conventions alone.
        modelBuilder.ApplyConfiguration(new VersionInfoConfiguration());

        // Rows with well-known ids, shipped with the schema
        SeedData.Apply(modelBuilder);
    }

}
