using PolyType.Abstractions;
using PolyType.ReflectionProvider;
using PolyType.SourceGenModel;

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        private IPropertyShape[] __CreateProperties_Product()
        {
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, string>
                {
                    Position = 0,
                    Name = "Reference",
                    DeclaringType = Product,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.Reference,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, string value) => obj.Reference = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("Reference", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, string>
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = Product,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.Name,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, string value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, string>
                {
                    Position = 2,
                    Name = "GTIN",
                    DeclaringType = Product,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.GTIN,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, string value) => obj.GTIN = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("GTIN", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, int>
                {
                    Position = 3,
                    Name = "ExpirationDays",
                    DeclaringType = Product,
                    PropertyType = Int32,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ExpirationDays,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, int value) => obj.ExpirationDays = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ExpirationDays", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "ProductTypeId",
                    DeclaringType = Product,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductTypeId,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.ProductTypeId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductTypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = "UOMId",
                    DeclaringType = Product,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.UOMId,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.UOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("UOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
                {
                    Position = 6,
                    Name = "EggGradeId",
                    DeclaringType = Product,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggGradeId,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.EggGradeId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggGradeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
                {
                    Position = 7,
                    Name = "EggProductionSystemId",
                    DeclaringType = Product,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggProductionSystemId,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.EggProductionSystemId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggProductionSystemId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
                {
                    Position = 8,
                    Name = "EggDefectId",
                    DeclaringType = Product,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggDefectId,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.EggDefectId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggDefectId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
                {
                    Position = 9,
                    Name = "StockTrackingTypeId",
                    DeclaringType = Product,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.StockTrackingTypeId,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.StockTrackingTypeId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("StockTrackingTypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
                {
                    Position = 10,
                    Name = "IsActive",
                    DeclaringType = Product,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.IsActive,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, bool value) => obj.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
                {
                    Position = 11,
                    Name = "HasQualityControl",
                    DeclaringType = Product,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.HasQualityControl,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, bool value) => obj.HasQualityControl = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasQualityControl", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
                {
                    Position = 12,
                    Name = "CanBePurchased",
                    DeclaringType = Product,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.CanBePurchased,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, bool value) => obj.CanBePurchased = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("CanBePurchased", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
                {
                    Position = 13,
                    Name = "CanBeSold",
                    DeclaringType = Product,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.CanBeSold,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, bool value) => obj.CanBeSold = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("CanBeSold", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
                {
                    Position = 14,
                    Name = "DefaultPurchaseUOMId",
                    DeclaringType = Product,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.DefaultPurchaseUOMId,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.DefaultPurchaseUOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("DefaultPurchaseUOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
                {
                    Position = 15,
                    Name = "DefaultSalesUOMId",
                    DeclaringType = Product,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.DefaultSalesUOMId,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.DefaultSalesUOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("DefaultSalesUOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
                {
                    Position = 16,
                    Name = "OperationalUOMId",
                    DeclaringType = Product,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.OperationalUOMId,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.OperationalUOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("OperationalUOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
                {
                    Position = 17,
                    Name = "PackagingMaterialTypeId",
                    DeclaringType = Product,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.PackagingMaterialTypeId,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.PackagingMaterialTypeId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("PackagingMaterialTypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, string>
                {
                    Position = 18,
                    Name = "Barcode",
                    DeclaringType = Product,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.Barcode,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, string value) => obj.Barcode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("Barcode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, string>
                {
                    Position = 19,
                    Name = "AltReference",
                    DeclaringType = Product,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.AltReference,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, string value) => obj.AltReference = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("AltReference", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Enums.PropertyRequirement>
                {
                    Position = 20,
                    Name = "EggProductionSystemRequirement",
                    DeclaringType = Product,
                    PropertyType = PropertyRequirement,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggProductionSystemRequirement,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Enums.PropertyRequirement value) => obj.EggProductionSystemRequirement = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggProductionSystemRequirement", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Enums.PropertyRequirement>
                {
                    Position = 21,
                    Name = "EggProducerCodeRequirement",
                    DeclaringType = Product,
                    PropertyType = PropertyRequirement,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggProducerCodeRequirement,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Enums.PropertyRequirement value) => obj.EggProducerCodeRequirement = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggProducerCodeRequirement", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Enums.PropertyRequirement>
                {
                    Position = 22,
                    Name = "LayDateRequirement",
                    DeclaringType = Product,
                    PropertyType = PropertyRequirement,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.LayDateRequirement,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Enums.PropertyRequirement value) => obj.LayDateRequirement = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("LayDateRequirement", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Enums.PropertyRequirement>
                {
                    Position = 23,
                    Name = "ProductionDateRequirement",
                    DeclaringType = Product,
                    PropertyType = PropertyRequirement,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductionDateRequirement,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Enums.PropertyRequirement value) => obj.ProductionDateRequirement = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductionDateRequirement", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Enums.PropertyRequirement>
                {
                    Position = 24,
                    Name = "BestBeforeDateRequirement",
                    DeclaringType = Product,
                    PropertyType = PropertyRequirement,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.BestBeforeDateRequirement,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Enums.PropertyRequirement value) => obj.BestBeforeDateRequirement = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("BestBeforeDateRequirement", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PropertyRequirement), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductType>
                {
                    Position = 25,
                    Name = "ProductType",
                    DeclaringType = Product,
                    PropertyType = ProductType,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductType,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.ProductType value) => obj.ProductType = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductType", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.ProductType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM>
                {
                    Position = 26,
                    Name = "UOM",
                    DeclaringType = Product,
                    PropertyType = UOM,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.UOM,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.UOM value) => obj.UOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.EggGrade>
                {
                    Position = 27,
                    Name = "EggGrade",
                    DeclaringType = Product,
                    PropertyType = EggGrade,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggGrade,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.EggGrade value) => obj.EggGrade = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggGrade", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggGrade), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.EggProductionSystem>
                {
                    Position = 28,
                    Name = "EggProductionSystem",
                    DeclaringType = Product,
                    PropertyType = EggProductionSystem,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggProductionSystem,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.EggProductionSystem value) => obj.EggProductionSystem = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggProductionSystem", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggProductionSystem), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.EggDefect>
                {
                    Position = 29,
                    Name = "EggDefect",
                    DeclaringType = Product,
                    PropertyType = EggDefect,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggDefect,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.EggDefect value) => obj.EggDefect = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggDefect", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggDefect), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.StockTrackingType>
                {
                    Position = 30,
                    Name = "StockTrackingType",
                    DeclaringType = Product,
                    PropertyType = StockTrackingType,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.StockTrackingType,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.StockTrackingType value) => obj.StockTrackingType = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("StockTrackingType", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.StockTrackingType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM>
                {
                    Position = 31,
                    Name = "DefaultPurchaseUOM",
                    DeclaringType = Product,
                    PropertyType = UOM,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.DefaultPurchaseUOM,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.UOM value) => obj.DefaultPurchaseUOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("DefaultPurchaseUOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM>
                {
                    Position = 32,
                    Name = "DefaultSalesUOM",
                    DeclaringType = Product,
                    PropertyType = UOM,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.DefaultSalesUOM,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.UOM value) => obj.DefaultSalesUOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("DefaultSalesUOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.UOM>
                {
                    Position = 33,
                    Name = "OperationalUOM",
                    DeclaringType = Product,
                    PropertyType = UOM,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.OperationalUOM,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.UOM value) => obj.OperationalUOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("OperationalUOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::Shared.Common.Entities.PackagingMaterialType>
                {
                    Position = 34,
                    Name = "PackagingMaterialType",
                    DeclaringType = Product,
                    PropertyType = PackagingMaterialType,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.PackagingMaterialType,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::Shared.Common.Entities.PackagingMaterialType value) => obj.PackagingMaterialType = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("PackagingMaterialType", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.PackagingMaterialType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>>
                {
                    Position = 35,
                    Name = "BOMs",
                    DeclaringType = Product,
                    PropertyType = List_BOM,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.BOMs,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM> value) => obj.BOMs = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("BOMs", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping>>
                {
                    Position = 36,
                    Name = "ProductEggSizeMappings",
                    DeclaringType = Product,
                    PropertyType = List_ProductEggSizeMapping,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductEggSizeMappings,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping> value) => obj.ProductEggSizeMappings = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductEggSizeMappings", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging>>
                {
                    Position = 37,
                    Name = "ProductPackagings",
                    DeclaringType = Product,
                    PropertyType = List_ProductPackaging,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductPackagings,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging> value) => obj.ProductPackagings = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductPackagings", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductPackaging>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductSupplier>>
                {
                    Position = 38,
                    Name = "ProductSuppliers",
                    DeclaringType = Product,
                    PropertyType = List_ProductSupplier,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductSuppliers,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductSupplier> value) => obj.ProductSuppliers = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductSuppliers", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductSupplier>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>>
                {
                    Position = 39,
                    Name = "ProductUoms",
                    DeclaringType = Product,
                    PropertyType = List_ProductUom,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductUoms,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom> value) => obj.ProductUoms = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductUoms", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductUom>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>>
                {
                    Position = 40,
                    Name = "ProductHandlingUnitTypeMappings",
                    DeclaringType = Product,
                    PropertyType = List_ProductHandlingUnitTypeMapping,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductHandlingUnitTypeMappings,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping> value) => obj.ProductHandlingUnitTypeMappings = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductHandlingUnitTypeMappings", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>>
                {
                    Position = 41,
                    Name = "PackSpecProducts",
                    DeclaringType = Product,
                    PropertyType = List_PackSpecProduct,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.PackSpecProducts,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct> value) => obj.PackSpecProducts = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("PackSpecProducts", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>>
                {
                    Position = 42,
                    Name = "EggGraderProductMappings",
                    DeclaringType = Product,
                    PropertyType = List_EggGraderProductMapping,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.EggGraderProductMappings,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping> value) => obj.EggGraderProductMappings = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("EggGraderProductMappings", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductLocationStockSetting>>
                {
                    Position = 43,
                    Name = "ProductLocationStockSettings",
                    DeclaringType = Product,
                    PropertyType = List_ProductLocationStockSetting,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.ProductLocationStockSettings,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductLocationStockSetting> value) => obj.ProductLocationStockSettings = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("ProductLocationStockSettings", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductLocationStockSetting>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
                {
                    Position = 44,
                    Name = "HasEggProductionSystem",
                    DeclaringType = Product,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.HasEggProductionSystem,
                    AttributeFactory = __AttributeFactory_Product_HasEggProductionSystem,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasEggProductionSystem", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
                {
                    Position = 45,
                    Name = "HasEggProducerCode",
                    DeclaringType = Product,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.HasEggProducerCode,
                    AttributeFactory = __AttributeFactory_Product_HasEggProducerCode,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasEggProducerCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
                {
                    Position = 46,
                    Name = "HasLayDate",
                    DeclaringType = Product,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.HasLayDate,
                    AttributeFactory = __AttributeFactory_Product_HasLayDate,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasLayDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
                {
                    Position = 47,
                    Name = "HasProductionDate",
                    DeclaringType = Product,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.HasProductionDate,
                    AttributeFactory = __AttributeFactory_Product_HasProductionDate,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasProductionDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
                {
                    Position = 48,
                    Name = "HasBestBeforeDate",
                    DeclaringType = Product,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.HasBestBeforeDate,
                    AttributeFactory = __AttributeFactory_Product_HasBestBeforeDate,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Product).GetProperty("HasBestBeforeDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
                {
                    Position = 49,
                    Name = "Id",
                    DeclaringType = Product,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
                {
                    Position = 50,
                    Name = "CreatedByUserId",
                    DeclaringType = Product,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.Nullable<global::System.Guid>>
                {
                    Position = 51,
                    Name = "UpdatedByUserId",
                    DeclaringType = Product,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.DateTime>
                {
                    Position = 52,
                    Name = "CreatedAt",
                    DeclaringType = Product,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, global::System.DateTime>
                {
                    Position = 53,
                    Name = "UpdatedAt",
                    DeclaringType = Product,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Product, bool>
                {
                    Position = 54,
                    Name = "IsDeleted",
                    DeclaringType = Product,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.Product obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.Product obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
            };
        }
    }
}
