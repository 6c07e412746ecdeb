/*
 * Maps a runtime System.Type to a shape object held in a member of this provider, and also hands
 * out those members through strongly typed accessors. Each Get...Shape method compares the given
 * type with exactly one known type and returns the matching member, or null for any other type. A
 * null result is not an error; it means only that the type is not this method's type. Each
 * Create... method takes no input and returns one member under its precise generic interface
 * ITypeShape<T>. The class derives from the PolyType source-generation provider base, and a lookup
 * and an accessor for the same type read the same member.
 */
#nullable enable

using System;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using PolyType;
using PolyType.Abstractions;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// The parameter is compared with ==, which on System.Type is an exact test.
        /// OperationTypeCode itself matches; its underlying integer type and OperationTypeCode?
        /// both yield null. The MethodImpl attribute tells the JIT to keep this as a separate call
        /// rather than copy its body into a caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetOperationTypeCodeShape(Type type)
            => type == typeof(global::Shared.Common.Enums.OperationTypeCode) ? OperationTypeCode : null;

        /// <summary>
        /// The conditional operator evaluates only the branch it picks, so the
        /// PackagingMaterialAllocation member is read only when the type matches. A miss costs one
        /// type comparison and nothing more.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetPackagingMaterialAllocationShape(Type type)
            => type == typeof(global::Shared.Common.Entities.PackagingMaterialAllocation) ? PackagingMaterialAllocation : null;

        /// <summary>
        /// A class derived from PackagingMaterialType, an array of it, or a generic collection of
        /// it is a different Type object and returns null here. Only the exact type gets its shape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetPackagingMaterialTypeShape(Type type)
            => type == typeof(global::Shared.Common.Entities.PackagingMaterialType) ? PackagingMaterialType : null;

        /// <summary>
        /// System.Type overloads == to handle null operands, so passing null compares false and
        /// this method returns null instead of throwing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetPackSpecShape(Type type)
            => type == typeof(global::Shared.Common.Entities.PackSpec) ? PackSpec : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetPackSpecLevelShape(Type type)
            => type == typeof(global::Shared.Common.Entities.PackSpecLevel) ? PackSpecLevel : null;

        /// <summary>
        /// The lookups return members as the non-generic ITypeShape. The Create methods further
        /// down return the same kind of member in its generic ITypeShape&lt;T&gt; form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetPackSpecMaterialShape(Type type)
            => type == typeof(global::Shared.Common.Entities.PackSpecMaterial) ? PackSpecMaterial : null;

        /// <summary>
        /// PackSpecMaterialType comes from the Enums namespace, so this lookup answers for the enum
        /// type alone, not for int or whatever underlying type the enum declares.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetPackSpecMaterialTypeShape(Type type)
            => type == typeof(global::Shared.Common.Enums.PackSpecMaterialType) ? PackSpecMaterialType : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetPackSpecOperationTypeShape(Type type)
            => type == typeof(global::Shared.Common.Entities.PackSpecOperationType) ? PackSpecOperationType : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetPackSpecProductShape(Type type)
            => type == typeof(global::Shared.Common.Entities.PackSpecProduct) ? PackSpecProduct : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetPackSpecWarehouseShape(Type type)
            => type == typeof(global::Shared.Common.Entities.PackSpecWarehouse) ? PackSpecWarehouse : null;

        /// <summary>
        /// The global:: prefix makes the name resolve from the root namespace. A nested or
        /// same-named type closer in scope therefore cannot replace ValueObjects.Permission in this
        /// comparison.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetPermissionShape(Type type)
            => type == typeof(global::Shared.Common.ValueObjects.Permission) ? Permission : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetPermissionAreaShape(Type type)
            => type == typeof(global::Shared.Common.ValueObjects.PermissionArea) ? PermissionArea : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetPermissionAreaCodeShape(Type type)
            => type == typeof(global::Shared.Common.Enums.PermissionAreaCode) ? PermissionAreaCode : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductShape(Type type)
            => type == typeof(global::Shared.Common.Entities.Product) ? Product : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductEggSizeMappingShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductEggSizeMapping) ? ProductEggSizeMapping : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductHandlingUnitTypeMappingShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductHandlingUnitTypeMapping) ? ProductHandlingUnitTypeMapping : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductionBatchShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductionBatch) ? ProductionBatch : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductionRunShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductionRun) ? ProductionRun : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductionRunBoxShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductionRunBox) ? ProductionRunBox : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductionRunProductShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductionRunProduct) ? ProductionRunProduct : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductionRunProductBatchShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductionRunProductBatch) ? ProductionRunProductBatch : null;

        /// <summary>
        /// The comparison is against the Entities type of this name. A same-named type in another
        /// namespace, for instance Enums, is a distinct Type and falls through to null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductionRunStatusShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductionRunStatus) ? ProductionRunStatus : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductionRunSupplyShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductionRunSupply) ? ProductionRunSupply : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductionRunSupplyBatchShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductionRunSupplyBatch) ? ProductionRunSupplyBatch : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductionRunSupplyStatusShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductionRunSupplyStatus) ? ProductionRunSupplyStatus : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductionStateShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductionState) ? ProductionState : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductLocationStockSettingShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductLocationStockSetting) ? ProductLocationStockSetting : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductPackagingShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductPackaging) ? ProductPackaging : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductPackagingLineShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductPackagingLine) ? ProductPackagingLine : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductSupplierShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductSupplier) ? ProductSupplier : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductTypeShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductType) ? ProductType : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetProductUomShape(Type type)
            => type == typeof(global::Shared.Common.Entities.ProductUom) ? ProductUom : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetPropertyRequirementShape(Type type)
            => type == typeof(global::Shared.Common.Enums.PropertyRequirement) ? PropertyRequirement : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetRoleShape(Type type)
            => type == typeof(global::Shared.Common.Entities.Role) ? Role : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetRolePermissionShape(Type type)
            => type == typeof(global::Shared.Common.Entities.RolePermission) ? RolePermission : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetSeriesShape(Type type)
            => type == typeof(global::Shared.Common.Entities.Series) ? Series : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetStockMovementTypeShape(Type type)
            => type == typeof(global::Shared.Common.Enums.StockMovementType) ? StockMovementType : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetStockTrackingTypeShape(Type type)
            => type == typeof(global::Shared.Common.Entities.StockTrackingType) ? StockTrackingType : null;

        /// <summary>
        /// typeof(string) uses the C# keyword, which always means System.String. The bare String in
        /// the result is a simple name that resolves to this class's own member before the
        /// System.String type imported by the using directive. If that member is renamed or
        /// removed, String here would name the type and fail to compile as a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetStringShape(Type type)
            => type == typeof(string) ? String : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetSupplierShape(Type type)
            => type == typeof(global::Shared.Common.Entities.Supplier) ? Supplier : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetSupplierProductTypeShape(Type type)
            => type == typeof(global::Shared.Common.Entities.SupplierProductType) ? SupplierProductType : null;

        /// <summary>
        /// Terminal and its related types each have their own lookup. A match on Terminal says
        /// nothing about TerminalType, TerminalScreen or the other Terminal-prefixed types below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetTerminalShape(Type type)
            => type == typeof(global::Shared.Common.Entities.Terminal) ? Terminal : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetTerminalDocumentTemplateRuleShape(Type type)
            => type == typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule) ? TerminalDocumentTemplateRule : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetTerminalPrinterShape(Type type)
            => type == typeof(global::Shared.Common.Entities.TerminalPrinter) ? TerminalPrinter : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetTerminalQuickLocationShape(Type type)
            => type == typeof(global::Shared.Common.Entities.TerminalQuickLocation) ? TerminalQuickLocation : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetTerminalScreenShape(Type type)
            => type == typeof(global::Shared.Common.Entities.TerminalScreen) ? TerminalScreen : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetTerminalTemplateShape(Type type)
            => type == typeof(global::Shared.Common.Entities.TerminalTemplate) ? TerminalTemplate : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetTerminalTemplateScreenShape(Type type)
            => type == typeof(global::Shared.Common.Entities.TerminalTemplateScreen) ? TerminalTemplateScreen : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetTerminalTypeShape(Type type)
            => type == typeof(global::Shared.Common.Entities.TerminalType) ? TerminalType : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetTradeLotShape(Type type)
            => type == typeof(global::Shared.Common.Entities.TradeLot) ? TradeLot : null;

        /// <summary>
        /// ulong and System.UInt64 are the same type, so a caller passing typeof(UInt64) matches.
        /// As with String, the bare UInt64 in the result names this class's member, not the struct.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetUInt64Shape(Type type)
            => type == typeof(ulong) ? UInt64 : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetUOMShape(Type type)
            => type == typeof(global::Shared.Common.Entities.UOM) ? UOM : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetUOMCategoryShape(Type type)
            => type == typeof(global::Shared.Common.Entities.UOMCategory) ? UOMCategory : null;

        /// <summary>
        /// UomType is an enum distinct from the UOM and ProductUom entity types checked nearby.
        /// Each has its own exact-match method, and none of them matches another's type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetUomTypeShape(Type type)
            => type == typeof(global::Shared.Common.Enums.UomType) ? UomType : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetUserShape(Type type)
            => type == typeof(global::Shared.Common.Entities.User) ? User : null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetUserRoleShape(Type type)
            => type == typeof(global::Shared.Common.Entities.UserRole) ? UserRole : null;

        /// <summary>
        /// A Type that matches none of the checks above gets null from every one of them, because
        /// each method tests a single type and has no fallback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ITypeShape? GetVehicleShape(Type type)
            => type == typeof(global::Shared.Common.Entities.Vehicle) ? Vehicle : null;

        /// <summary>
        /// Each Create method returns its member unchanged under a typed signature. The declared
        /// return type makes the compiler require that Int32 be convertible to
        /// ITypeShape&lt;int&gt;, so a change to that member's type shows up as a build error in
        /// this method.
        /// </summary>
        private ITypeShape<int> CreateInt32() => Int32;

        /// <summary>
        /// CreateInt32 and its six numbered variants all read the same Int32 member and differ only
        /// in name. Callers bound to a particular suffix keep working only while that exact name
        /// stays.
        /// </summary>
        private ITypeShape<int> CreateInt32_1() => Int32;

        private ITypeShape<int> CreateInt32_2() => Int32;

        private ITypeShape<int> CreateInt32_3() => Int32;

        private ITypeShape<int> CreateInt32_4() => Int32;

        private ITypeShape<int> CreateInt32_5() => Int32;

        private ITypeShape<int> CreateInt32_6() => Int32;

        /// <summary>
        /// The Create accessors and the Get lookups above cover overlapping but different sets of
        /// types. BOM has an accessor but no lookup here, and PackagingMaterialType has a lookup
        /// but no accessor.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.BOM> CreateBOM() => BOM;

        private ITypeShape<global::Shared.Common.Entities.BOMLine> CreateBOMLine() => BOMLine;

        private ITypeShape<global::Shared.Common.Entities.CustomerAddress> CreateCustomerAddress() => CustomerAddress;

        private ITypeShape<global::Shared.Common.Entities.Document> CreateDocument() => Document;

        private ITypeShape<global::Shared.Common.Entities.DocumentLine> CreateDocumentLine() => DocumentLine;

        private ITypeShape<global::Shared.Common.Entities.DocumentLineAllocation> CreateDocumentLineAllocation() => DocumentLineAllocation;

        private ITypeShape<global::Shared.Common.Entities.DocumentProductionBatch> CreateDocumentProductionBatch() => DocumentProductionBatch;

        private ITypeShape<global::Shared.Common.Entities.DocumentStatusChange> CreateDocumentStatusChange() => DocumentStatusChange;

        private ITypeShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping> CreateDocumentTypeDocumentStatusMapping() => DocumentTypeDocumentStatusMapping;

        private ITypeShape<global::Shared.Common.Entities.EggGraderEquipment> CreateEggGraderEquipment() => EggGraderEquipment;

        private ITypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable> CreateEggGraderEquipmentConsumable() => EggGraderEquipmentConsumable;

        private ITypeShape<global::Shared.Common.Entities.EggGraderLayingHouse> CreateEggGraderLayingHouse() => EggGraderLayingHouse;

        private ITypeShape<global::Shared.Common.Entities.EggGraderProduct> CreateEggGraderProduct() => EggGraderProduct;

        private ITypeShape<global::Shared.Common.Entities.EggGraderProductMapping> CreateEggGraderProductMapping() => EggGraderProductMapping;

        private ITypeShape<global::Shared.Common.Entities.EggProducerSite> CreateEggProducerSite() => EggProducerSite;

        private ITypeShape<global::Shared.Common.Entities.HandlingUnitProduct> CreateHandlingUnitProduct() => HandlingUnitProduct;

        private ITypeShape<global::Shared.Common.Entities.Location> CreateLocation() => Location;

        private ITypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation> CreatePackagingMaterialAllocation() => PackagingMaterialAllocation;

        private ITypeShape<global::Shared.Common.Entities.PackSpecLevel> CreatePackSpecLevel() => PackSpecLevel;

        private ITypeShape<global::Shared.Common.Entities.PackSpecMaterial> CreatePackSpecMaterial() => PackSpecMaterial;

        private ITypeShape<global::Shared.Common.Entities.PackSpecOperationType> CreatePackSpecOperationType() => PackSpecOperationType;

        private ITypeShape<global::Shared.Common.Entities.PackSpecProduct> CreatePackSpecProduct() => PackSpecProduct;

        private ITypeShape<global::Shared.Common.Entities.PackSpecWarehouse> CreatePackSpecWarehouse() => PackSpecWarehouse;

        /// <summary>
        /// Permission is the one ValueObjects type among these accessors. It works like the entity
        /// accessors and reads the same member that GetPermissionShape returns on a match.
        /// </summary>
        private ITypeShape<global::Shared.Common.ValueObjects.Permission> CreatePermission() => Permission;

        private ITypeShape<global::Shared.Common.Entities.Product> CreateProduct() => Product;

        private ITypeShape<global::Shared.Common.Entities.ProductEggSizeMapping> CreateProductEggSizeMapping() => ProductEggSizeMapping;

        private ITypeShape<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> CreateProductHandlingUnitTypeMapping() => ProductHandlingUnitTypeMapping;

        private ITypeShape<global::Shared.Common.Entities.ProductionBatch> CreateProductionBatch() => ProductionBatch;

        private ITypeShape<global::Shared.Common.Entities.ProductionRunBox> CreateProductionRunBox() => ProductionRunBox;

        private ITypeShape<global::Shared.Common.Entities.ProductionRunProduct> CreateProductionRunProduct() => ProductionRunProduct;

        private ITypeShape<global::Shared.Common.Entities.ProductionRunProductBatch> CreateProductionRunProductBatch() => ProductionRunProductBatch;

        private ITypeShape<global::Shared.Common.Entities.ProductionRunSupply> CreateProductionRunSupply() => ProductionRunSupply;

        private ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch> CreateProductionRunSupplyBatch() => ProductionRunSupplyBatch;

        private ITypeShape<global::Shared.Common.Entities.ProductLocationStockSetting> CreateProductLocationStockSetting() => ProductLocationStockSetting;

        private ITypeShape<global::Shared.Common.Entities.ProductPackaging> CreateProductPackaging() => ProductPackaging;

        private ITypeShape<global::Shared.Common.Entities.ProductPackagingLine> CreateProductPackagingLine() => ProductPackagingLine;

        private ITypeShape<global::Shared.Common.Entities.ProductSupplier> CreateProductSupplier() => ProductSupplier;

        private ITypeShape<global::Shared.Common.Entities.ProductUom> CreateProductUom() => ProductUom;

        private ITypeShape<global::Shared.Common.Entities.Role> CreateRole() => Role;

        private ITypeShape<global::Shared.Common.Entities.RolePermission> CreateRolePermission() => RolePermission;

        private ITypeShape<global::Shared.Common.Entities.SupplierProductType> CreateSupplierProductType() => SupplierProductType;

        private ITypeShape<global::Shared.Common.Entities.Terminal> CreateTerminal() => Terminal;

        private ITypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule> CreateTerminalDocumentTemplateRule() => TerminalDocumentTemplateRule;

        private ITypeShape<global::Shared.Common.Entities.TerminalPrinter> CreateTerminalPrinter() => TerminalPrinter;

        private ITypeShape<global::Shared.Common.Entities.TerminalQuickLocation> CreateTerminalQuickLocation() => TerminalQuickLocation;

        private ITypeShape<global::Shared.Common.Entities.TerminalTemplateScreen> CreateTerminalTemplateScreen() => TerminalTemplateScreen;

        private ITypeShape<global::Shared.Common.Entities.UOM> CreateUOM() => UOM;

        private ITypeShape<global::Shared.Common.Entities.User> CreateUser() => User;

        private ITypeShape<global::Shared.Common.Entities.UserRole> CreateUserRole() => UserRole;

        /// <summary>
        /// From here on, the accessors cover an enum and then framework types.
        /// BatchConfirmationPolicy is read from its member the same way as the entities.
        /// </summary>
        private ITypeShape<global::Shared.Common.Enums.BatchConfirmationPolicy> CreateBatchConfirmationPolicy() => BatchConfirmationPolicy;

        /// <summary>
        /// The return type spells out global::System.DateTime because, inside this class, the bare
        /// DateTime resolves to the member being returned, not to the struct.
        /// </summary>
        private ITypeShape<global::System.DateTime> CreateDateTime() => DateTime;

        /// <summary>
        /// decimal is the keyword alias for System.Decimal, so the member named Decimal that the
        /// body returns does not affect the signature.
        /// </summary>
        private ITypeShape<decimal> CreateDecimal() => Decimal;

        /// <summary>
        /// Guid follows the DateTime pattern. The signature names global::System.Guid explicitly,
        /// and the body returns the same-named member of this class.
        /// </summary>
        private ITypeShape<global::System.Guid> CreateGuid() => Guid;
    }
}
