using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using PolyType.Abstractions;
using PolyType.SourceGenModel;

namespace PolyType.SourceGenerator;

[GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
[ExcludeFromCodeCoverage]
internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_EggGraderLayingHouse(Type type)
    {
        if (type != typeof(global::Shared.Common.Entities.EggGraderLayingHouse))
        {
            return null;
        }

        return EggGraderLayingHouse;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_EggGraderProduct(Type type)
    {
        if (type != typeof(global::Shared.Common.Entities.EggGraderProduct))
        {
            return null;
        }

        return EggGraderProduct;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_EggGraderProductMapping(Type type)
    {
        if (type != typeof(global::Shared.Common.Entities.EggGraderProductMapping))
        {
            return null;
        }

        return EggGraderProductMapping;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_EggGraderType(Type type)
    {
        if (type != typeof(global::Shared.Common.Entities.EggGraderType))
        {
            return null;
        }

        return EggGraderType;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_EggProducerSite(Type type)
    {
        if (type != typeof(global::Shared.Common.Entities.EggProducerSite))
        {
            return null;
        }

        return EggProducerSite;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_EggProducerType(Type type)
    {
        if (type != typeof(global::Shared.Common.ValueObjects.EggProducerType))
        {
            return null;
        }

        return EggProducerType;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_EggProducerTypeCode(Type type)
    {
        if (type != typeof(global::Shared.Common.Enums.EggProducerTypeCode))
        {
            return null;
        }

        return EggProducerTypeCode;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_EggProductionSystem(Type type)
    {
        if (type != typeof(global::Shared.Common.Entities.EggProductionSystem))
        {
            return null;
        }

        return EggProductionSystem;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_EggSize(Type type)
    {
        if (type != typeof(global::Shared.Common.Entities.EggSize))
        {
            return null;
        }

        return EggSize;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_Employee(Type type)
    {
        if (type != typeof(global::Shared.Common.Entities.Employee))
        {
            return null;
        }

        return Employee;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_Guid(Type type)
    {
        if (type != typeof(global::System.Guid))
        {
            return null;
        }

        return Guid;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_HandlingUnit(Type type)
    {
        if (type != typeof(global::Shared.Common.Entities.HandlingUnit))
        {
            return null;
        }

        return HandlingUnit;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_HandlingUnitIdentifierScheme(Type type)
    {
        if (type != typeof(global::Shared.Common.Enums.HandlingUnitIdentifierScheme))
        {
            return null;
        }

        return HandlingUnitIdentifierScheme;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_HandlingUnitProduct(Type type)
    {
        if (type != typeof(global::Shared.Common.Entities.HandlingUnitProduct))
        {
            return null;
        }

        return HandlingUnitProduct;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_HandlingUnitType(Type type)
    {
        if (type != typeof(global::Shared.Common.Entities.HandlingUnitType))
        {
            return null;
        }

        return HandlingUnitType;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_InfeedTypeCode(Type type)
    {
        if (type != typeof(global::Shared.Common.Enums.InfeedTypeCode))
        {
            return null;
        }

        return InfeedTypeCode;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_Int32(Type type)
    {
        if (type != typeof(int))
        {
            return null;
        }

        return Int32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_Int64(Type type)
    {
        if (type != typeof(long))
        {
            return null;
        }

        return Int64;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_BOM(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>))
        {
            return null;
        }

        return List_BOM;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_BOMLine(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine>))
        {
            return null;
        }

        return List_BOMLine;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_CustomerAddress(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>))
        {
            return null;
        }

        return List_CustomerAddress;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_Document(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>))
        {
            return null;
        }

        return List_Document;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_DocumentLine(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLine>))
        {
            return null;
        }

        return List_DocumentLine;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_DocumentLineAllocation(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLineAllocation>))
        {
            return null;
        }

        return List_DocumentLineAllocation;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_DocumentProductionBatch(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentProductionBatch>))
        {
            return null;
        }

        return List_DocumentProductionBatch;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_DocumentStatusChange(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentStatusChange>))
        {
            return null;
        }

        return List_DocumentStatusChange;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_DocumentTypeDocumentStatusMapping(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>))
        {
            return null;
        }

        return List_DocumentTypeDocumentStatusMapping;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_EggGraderEquipment(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>))
        {
            return null;
        }

        return List_EggGraderEquipment;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_EggGraderEquipmentConsumable(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>))
        {
            return null;
        }

        return List_EggGraderEquipmentConsumable;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_EggGraderLayingHouse(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>))
        {
            return null;
        }

        return List_EggGraderLayingHouse;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_EggGraderProduct(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>))
        {
            return null;
        }

        return List_EggGraderProduct;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_EggGraderProductMapping(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>))
        {
            return null;
        }

        return List_EggGraderProductMapping;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_EggProducerSite(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>))
        {
            return null;
        }

        return List_EggProducerSite;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_HandlingUnitProduct(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitProduct>))
        {
            return null;
        }

        return List_HandlingUnitProduct;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_Location(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>))
        {
            return null;
        }

        return List_Location;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_PackagingMaterialAllocation(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackagingMaterialAllocation>))
        {
            return null;
        }

        return List_PackagingMaterialAllocation;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_PackSpecLevel(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel>))
        {
            return null;
        }

        return List_PackSpecLevel;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_PackSpecMaterial(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial>))
        {
            return null;
        }

        return List_PackSpecMaterial;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_PackSpecOperationType(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType>))
        {
            return null;
        }

        return List_PackSpecOperationType;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_PackSpecProduct(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>))
        {
            return null;
        }

        return List_PackSpecProduct;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_PackSpecWarehouse(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse>))
        {
            return null;
        }

        return List_PackSpecWarehouse;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_Permission(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.ValueObjects.Permission>))
        {
            return null;
        }

        return List_Permission;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_Product(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Product>))
        {
            return null;
        }

        return List_Product;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_ProductEggSizeMapping(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping>))
        {
            return null;
        }

        return List_ProductEggSizeMapping;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_ProductHandlingUnitTypeMapping(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>))
        {
            return null;
        }

        return List_ProductHandlingUnitTypeMapping;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_ProductionBatch(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionBatch>))
        {
            return null;
        }

        return List_ProductionBatch;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_ProductionRunBox(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunBox>))
        {
            return null;
        }

        return List_ProductionRunBox;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_ProductionRunProduct(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProduct>))
        {
            return null;
        }

        return List_ProductionRunProduct;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_ProductionRunProductBatch(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunProductBatch>))
        {
            return null;
        }

        return List_ProductionRunProductBatch;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_ProductionRunSupply(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupply>))
        {
            return null;
        }

        return List_ProductionRunSupply;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_ProductionRunSupplyBatch(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupplyBatch>))
        {
            return null;
        }

        return List_ProductionRunSupplyBatch;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_ProductLocationStockSetting(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductLocationStockSetting>))
        {
            return null;
        }

        return List_ProductLocationStockSetting;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_ProductPackaging(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging>))
        {
            return null;
        }

        return List_ProductPackaging;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_ProductPackagingLine(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackagingLine>))
        {
            return null;
        }

        return List_ProductPackagingLine;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_ProductSupplier(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductSupplier>))
        {
            return null;
        }

        return List_ProductSupplier;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_ProductUom(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>))
        {
            return null;
        }

        return List_ProductUom;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_Role(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Role>))
        {
            return null;
        }

        return List_Role;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_RolePermission(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.RolePermission>))
        {
            return null;
        }

        return List_RolePermission;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_SupplierProductType(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.SupplierProductType>))
        {
            return null;
        }

        return List_SupplierProductType;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_Terminal(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>))
        {
            return null;
        }

        return List_Terminal;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_TerminalDocumentTemplateRule(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalDocumentTemplateRule>))
        {
            return null;
        }

        return List_TerminalDocumentTemplateRule;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_TerminalPrinter(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>))
        {
            return null;
        }

        return List_TerminalPrinter;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_TerminalQuickLocation(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalQuickLocation>))
        {
            return null;
        }

        return List_TerminalQuickLocation;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_TerminalTemplateScreen(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>))
        {
            return null;
        }

        return List_TerminalTemplateScreen;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_UOM(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>))
        {
            return null;
        }

        return List_UOM;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_User(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.User>))
        {
            return null;
        }

        return List_User;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_List_UserRole(Type type)
    {
        if (type != typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.UserRole>))
        {
            return null;
        }

        return List_UserRole;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_Location(Type type)
    {
        if (type != typeof(global::Shared.Common.Entities.Location))
        {
            return null;
        }

        return Location;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_LocationType(Type type)
    {
        if (type != typeof(global::Shared.Common.Entities.LocationType))
        {
            return null;
        }

        return LocationType;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_Lot(Type type)
    {
        if (type != typeof(global::Shared.Common.Entities.Lot))
        {
            return null;
        }

        return Lot;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_LotType(Type type)
    {
        if (type != typeof(global::Shared.Common.Entities.LotType))
        {
            return null;
        }

        return LotType;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_Nullable_BatchConfirmationPolicy(Type type)
    {
        if (type != typeof(global::System.Nullable<global::Shared.Common.Enums.BatchConfirmationPolicy>))
        {
            return null;
        }

        return Nullable_BatchConfirmationPolicy;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_Nullable_DateTime(Type type)
    {
        if (type != typeof(global::System.Nullable<global::System.DateTime>))
        {
            return null;
        }

        return Nullable_DateTime;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_Nullable_Decimal(Type type)
    {
        if (type != typeof(global::System.Nullable<decimal>))
        {
            return null;
        }

        return Nullable_Decimal;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_Nullable_Guid(Type type)
    {
        if (type != typeof(global::System.Nullable<global::System.Guid>))
        {
            return null;
        }

        return Nullable_Guid;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_Nullable_InfeedTypeCode(Type type)
    {
        if (type != typeof(global::System.Nullable<global::Shared.Common.Enums.InfeedTypeCode>))
        {
            return null;
        }

        return Nullable_InfeedTypeCode;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_Nullable_Int32(Type type)
    {
        if (type != typeof(global::System.Nullable<int>))
        {
            return null;
        }

        return Nullable_Int32;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_Nullable_Int64(Type type)
    {
        if (type != typeof(global::System.Nullable<long>))
        {
            return null;
        }

        return Nullable_Int64;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_Nullable_StockMovementType(Type type)
    {
        if (type != typeof(global::System.Nullable<global::Shared.Common.Enums.StockMovementType>))
        {
            return null;
        }

        return Nullable_StockMovementType;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private ITypeShape Create_OperationType(Type type)
    {
        if (type != typeof(global::Shared.Common.ValueObjects.OperationType))
        {
            return null;
        }

        return OperationType;
    }
}
