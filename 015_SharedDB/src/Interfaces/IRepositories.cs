/*
 * Declares one repository interface per entity: most add no members and take the base operations,
 * those bound to a filter type also get the filtered reads, and a few add lookups of their own;
 * IInventoryRepository stands apart and reads stock rather than storing one entity type.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.DB.Interfaces;
/// <summary>
/// Address, like the other memberless interfaces here, gets only the base IBaseEntityRepository
/// operations, with no filter overloads.
/// </summary>
public interface IAddressRepository : IBaseEntityRepository<Address>
{
}

public interface IBOMRepository : IBaseEntityRepository<BOM>
{
}

public interface IBOMLineRepository : IBaseEntityRepository<BOMLine>
{
}

/// <summary>
/// CarrierFilter is the filter type for the filtered list, count, paging, navigation and
/// updated-since overloads of carriers.
/// </summary>
public interface ICarrierRepository : IBaseEntityRepository<Carrier, CarrierFilter>
{
}

public interface ICompanyRepository : IBaseEntityRepository<Company>
{
}

public interface ICountryRepository : IBaseEntityRepository<Country>
{
}

public interface ICustomerRepository : IBaseEntityRepository<Customer, CustomerFilter>
{
}

/// <summary>
/// Serves CustomerAddress entities under this interface name, with the base operations only.
/// </summary>
public interface ICustomerShippingAddressRepository : IBaseEntityRepository<CustomerAddress>
{
}

/// <summary>
/// Documents are read with DocumentFilter; their lines, allocations, status changes and batches
/// each have a separate repository below with no filter.
/// </summary>
public interface IDocumentRepository : IBaseEntityRepository<Document, DocumentFilter>
{
}

public interface IDocumentLineRepository : IBaseEntityRepository<DocumentLine>
{
}

public interface IDocumentLineAllocationRepository : IBaseEntityRepository<DocumentLineAllocation>
{
}

public interface IDocumentProductionBatchRepository : IBaseEntityRepository<DocumentProductionBatch>
{
}

public interface IDocumentStatusRepository : IBaseEntityRepository<DocumentStatus>
{
}

public interface IDocumentStatusChangeRepository : IBaseEntityRepository<DocumentStatusChange>
{
}

/// <summary>
/// Document types take their own DocumentTypeFilter, separate from DocumentFilter.
/// </summary>
public interface IDocumentTypeRepository : IBaseEntityRepository<DocumentType, DocumentTypeFilter>
{
}

public interface IDocumentTypeDocumentStatusMappingRepository : IBaseEntityRepository<DocumentTypeDocumentStatusMapping>
{
}

public interface IDriverRepository : IBaseEntityRepository<Driver>
{
}

public interface IEggDefectRepository : IBaseEntityRepository<EggDefect>
{
}

public interface IEggGradeRepository : IBaseEntityRepository<EggGrade>
{
}

/// <summary>
/// Egg graders filter with EggGraderFilter; equipment, laying houses, products and mappings of a
/// grader each have a plain repository that follows.
/// </summary>
public interface IEggGraderRepository : IBaseEntityRepository<EggGrader, EggGraderFilter>
{
}

public interface IEggGraderEquipmentRepository : IBaseEntityRepository<EggGraderEquipment>
{
}

public interface IEggGraderEquipmentConsumableRepository : IBaseEntityRepository<EggGraderEquipmentConsumable>
{
}

public interface IEggGraderLayingHouseRepository : IBaseEntityRepository<EggGraderLayingHouse>
{
}

public interface IEggGraderProductRepository : IBaseEntityRepository<EggGraderProduct>
{
}

public interface IEggGraderProductMappingRepository : IBaseEntityRepository<EggGraderProductMapping>
{
}

public interface IEggGraderProductionSystemMappingRepository : IBaseEntityRepository<EggGraderProductionSystemMapping>
{
}

public interface IEggGraderTypeRepository : IBaseEntityRepository<EggGraderType>
{
}

public interface IEggProducerSiteRepository : IBaseEntityRepository<EggProducerSite, EggProducerSiteFilter>
{
}

public interface IEggProductionSystemRepository : IBaseEntityRepository<EggProductionSystem>
{
}

public interface IEggSizeRepository : IBaseEntityRepository<EggSize>
{
}

public interface IEmployeeRepository : IBaseEntityRepository<Employee>
{
}

/// <summary>
/// Handling units, locations and lots below each take their own filter type.
/// </summary>
public interface IHandlingUnitRepository : IBaseEntityRepository<HandlingUnit, HandlingUnitFilter>
{
}

public interface IHandlingUnitTypeRepository : IBaseEntityRepository<HandlingUnitType>
{
}

public interface ILocationRepository : IBaseEntityRepository<Location, LocationFilter>
{
}

public interface ILocationTypeRepository : IBaseEntityRepository<LocationType>
{
}

public interface ILotRepository : IBaseEntityRepository<Lot, LotFilter>
{
}

public interface ILotTypeRepository : IBaseEntityRepository<LotType>
{
}

public interface IOfflineShipmentRepository : IBaseEntityRepository<OfflineShipment, OfflineShipmentFilter>
{
    /// <summary>
    /// Takes no filter, so the largest number it returns is not narrowed by OfflineShipmentFilter.
    /// </summary>
    Task<int> GetMaxNumberAsync();
}

public interface IOfflineShipmentLineRepository : IBaseEntityRepository<OfflineShipmentLine>
{
}

public interface IOfflineShipmentLineAllocationRepository : IBaseEntityRepository<OfflineShipmentLineAllocation>
{
}

public interface IPackSpecRepository : IBaseEntityRepository<PackSpec>
{
}

public interface IPackSpecLevelRepository : IBaseEntityRepository<PackSpecLevel>
{
}

public interface IPackSpecMaterialRepository : IBaseEntityRepository<PackSpecMaterial>
{
}

public interface IPackSpecOperationTypeRepository : IBaseEntityRepository<PackSpecOperationType>
{
}

public interface IPackSpecProductRepository : IBaseEntityRepository<PackSpecProduct>
{
}

public interface IPackagingMaterialAllocationRepository : IBaseEntityRepository<PackagingMaterialAllocation>
{
}

public interface IPackagingMaterialTypeRepository : IBaseEntityRepository<PackagingMaterialType>
{
}

/// <summary>
/// Products filter with ProductFilter and add three lookups that each return null when nothing
/// matches.
/// </summary>
public interface IProductRepository : IBaseEntityRepository<Product, ProductFilter>
{
    /// <summary>
    /// A reference is looked up within one supplier, so the same reference under two suppliers can
    /// lead to different products.
    /// </summary>
    Task<Product?> FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null);
    /// <summary>
    /// Also scoped to a supplier, unlike FindByPackagingGTINAsync, which takes no supplier.
    /// </summary>
    Task<Product?> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null);
    Task<Product?> FindByPackagingGTINAsync(string gtin, string[]? includes = null);
}

/// <summary>
/// Both product mapping repositories here take a filter type of their own.
/// </summary>
public interface IProductEggSizeMappingRepository : IBaseEntityRepository<ProductEggSizeMapping, ProductEggSizeMappingFilter>
{
}

public interface IProductHandlingUnitTypeMappingRepository : IBaseEntityRepository<ProductHandlingUnitTypeMapping, ProductHandlingUnitTypeMappingFilter>
{
}

public interface IProductLocationStockSettingRepository : IBaseEntityRepository<ProductLocationStockSetting>
{
}

public interface IProductPackagingRepository : IBaseEntityRepository<ProductPackaging>
{
}

public interface IProductPackagingLineRepository : IBaseEntityRepository<ProductPackagingLine>
{
}

public interface IProductSupplierRepository : IBaseEntityRepository<ProductSupplier>
{
}

public interface IProductTypeRepository : IBaseEntityRepository<ProductType>
{
}

public interface IProductUomRepository : IBaseEntityRepository<ProductUom>
{
}

public interface IProductionBatchRepository : IBaseEntityRepository<ProductionBatch, ProductionBatchFilter>
{
}

public interface IProductionRunRepository : IBaseEntityRepository<ProductionRun>
{
    /// <summary>
    /// Returns a single run or null for the given grader, while GetUnfinishedAsync returns every
    /// unfinished run as a list.
    /// </summary>
    Task<ProductionRun?> FindUnfinishedByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null);
    Task<List<ProductionRun>> GetUnfinishedAsync(string[]? includes = null);
}

public interface IProductionRunBoxRepository : IBaseEntityRepository<ProductionRunBox>
{
    /// <summary>
    /// Manual and simulated boxes draw codes from two separate calls, each returning the next code
    /// as a string.
    /// </summary>
    Task<string> GetNextManualBoxCodeAsync();
    Task<string> GetNextSimulatedBoxCodeAsync();
}

public interface IProductionRunProductRepository : IBaseEntityRepository<ProductionRunProduct>
{
}

public interface IProductionRunProductBatchRepository : IBaseEntityRepository<ProductionRunProductBatch>
{
}

public interface IProductionRunStatusRepository : IBaseEntityRepository<ProductionRunStatus>
{
}

public interface IProductionRunSupplyRepository : IBaseEntityRepository<ProductionRunSupply>
{
}

public interface IProductionRunSupplyBatchRepository : IBaseEntityRepository<ProductionRunSupplyBatch>
{
}

public interface IProductionRunSupplyStatusRepository : IBaseEntityRepository<ProductionRunSupplyStatus>
{
}

public interface IProductionStateRepository : IBaseEntityRepository<ProductionState>
{
}

/// <summary>
/// Roles take RoleFilter; role permissions and user roles have plain repositories.
/// </summary>
public interface IRoleRepository : IBaseEntityRepository<Role, RoleFilter>
{
}

public interface IRolePermissionRepository : IBaseEntityRepository<RolePermission>
{
}

/// <summary>
/// SequenceCounter and Series have plain repositories with no filter or extra members.
/// </summary>
public interface ISequenceCounterRepository : IBaseEntityRepository<SequenceCounter>
{
}

public interface ISeriesRepository : IBaseEntityRepository<Series>
{
}

public interface IStockTrackingTypeRepository : IBaseEntityRepository<StockTrackingType>
{
}

/// <summary>
/// Suppliers take SupplierFilter; the supplier product type link below has none.
/// </summary>
public interface ISupplierRepository : IBaseEntityRepository<Supplier, SupplierFilter>
{
}

public interface ISupplierProductTypeRepository : IBaseEntityRepository<SupplierProductType>
{
}

public interface ITerminalRepository : IBaseEntityRepository<Terminal, TerminalFilter>
{
    /// <summary>
    /// Filters by the type's code string rather than a TerminalType id.
    /// </summary>
    Task<List<Terminal>> GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes = null);
}

public interface ITerminalDocumentTemplateRuleRepository : IBaseEntityRepository<TerminalDocumentTemplateRule>
{
}

public interface ITerminalPrinterRepository : IBaseEntityRepository<TerminalPrinter>
{
}

public interface ITerminalQuickLocationRepository : IBaseEntityRepository<TerminalQuickLocation>
{
}

public interface ITerminalScreenRepository : IBaseEntityRepository<TerminalScreen>
{
}

public interface ITerminalStateRepository : IBaseEntityRepository<TerminalState>
{
}

public interface ITerminalTemplateRepository : IBaseEntityRepository<TerminalTemplate>
{
}

public interface ITerminalTemplateScreenRepository : IBaseEntityRepository<TerminalTemplateScreen>
{
}

public interface ITerminalTypeRepository : IBaseEntityRepository<TerminalType>
{
}

public interface ITradeLotRepository : IBaseEntityRepository<TradeLot>
{
}

/// <summary>
/// Units of measure filter with UomFilter; categories, below, have no filter.
/// </summary>
public interface IUOMRepository : IBaseEntityRepository<UOM, UomFilter>
{
}

public interface IUOMCategoryRepository : IBaseEntityRepository<UOMCategory>
{
}

public interface IUserRepository : IBaseEntityRepository<User>
{
    /// <summary>
    /// Reports only whether a user has this PIN, not which one; userId is optional.
    /// </summary>
    Task<bool> PinCodeExistsAsync(string pinCode, Guid? userId);
}

public interface IUserRoleRepository : IBaseEntityRepository<UserRole>
{
}

public interface IVehicleRepository : IBaseEntityRepository<Vehicle>
{
}

/// <summary>
/// Stock read from the document movements: levels, history, balances and current quantities.
/// </summary>
public interface IInventoryRepository
{
    /// <summary>
    /// includeNegative and useOperationalUom both default to true, so a call with only a filter
    /// keeps negative rows and uses the operational unit.
    /// </summary>
    Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true, bool useOperationalUom = true);
    /// <summary>
    /// Takes location ids and an optional product type id; includes load navigations on the
    /// returned handling units.
    /// </summary>
    Task<List<HandlingUnit>> GetHandlingUnitsInLocationsAsync(List<Guid> locationIds, Guid? productTypeId = null, string[]? includes = null);
    /// <summary>
    /// History shares InventoryFilter with the level and current-stock queries, so one filter can
    /// drive all of them.
    /// </summary>
    Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter? filter = null);
    /// <summary>
    /// Balance is for one product id, with no filter and no packaging split.
    /// </summary>
    Task<StockBalance> GetStockBalanceAsync(Guid productId);
    /// <summary>
    /// One entry per product and optional packaging, while GetCurrentStockForProductsAsync below
    /// keys by product id alone, so all packagings of a product fall into its single total.
    /// </summary>
    Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = null);
    Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter? filter = null);
}
