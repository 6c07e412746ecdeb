#nullable enable
namespace PolyType.SourceGenerator
{
    using global::PolyType.SourceGenModel;
    using global::System;
    using global::System.Reflection;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::System.Threading.Tasks;
    using global::PolyType.Abstractions;
    using global::PolyType;
    using global::Nerdbank.MessagePack;
    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        private IPropertyShape[] __CreateProperties_ProductUom()
        {
            return [
                new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "ProductId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.ProductId,
                    Setter = static (ref obj, val) => obj.ProductId = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.ProductUom)).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
                {
                    Position = 1,
                    Name = "UOMId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.UOMId,
                    Setter = static (ref obj, val) => obj.UOMId = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.ProductUom)).GetProperty("UOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, decimal>
                {
                    Position = 2,
                    Name = "ToBaseFactor",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => obj.ToBaseFactor,
                    Setter = static (ref obj, val) => obj.ToBaseFactor = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.ProductUom)).GetProperty("ToBaseFactor", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, bool>
                {
                    Position = 3,
                    Name = "UseInCollection",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.UseInCollection,
                    Setter = static (ref obj, val) => obj.UseInCollection = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.ProductUom)).GetProperty("UseInCollection", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, bool>
                {
                    Position = 4,
                    Name = "UseInSales",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.UseInSales,
                    Setter = static (ref obj, val) => obj.UseInSales = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.ProductUom)).GetProperty("UseInSales", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, bool>
                {
                    Position = 5,
                    Name = "UseInPurchase",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.UseInPurchase,
                    Setter = static (ref obj, val) => obj.UseInPurchase = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.ProductUom)).GetProperty("UseInPurchase", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, bool>
                {
                    Position = 6,
                    Name = "AutoPack",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.AutoPack,
                    Setter = static (ref obj, val) => obj.AutoPack = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.ProductUom)).GetProperty("AutoPack", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::Shared.Common.Entities.Product>
                {
                    Position = 7,
                    Name = "Product",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                    PropertyType = Product,
                    Getter = static (ref obj) => obj.Product!,
                    Setter = static (ref obj, val) => obj.Product = val!,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.ProductUom)).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::Shared.Common.Entities.UOM>
                {
                    Position = 8,
                    Name = "UOM",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                    PropertyType = UOM,
                    Getter = static (ref obj) => obj.UOM!,
                    Setter = static (ref obj, val) => obj.UOM = val!,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.ProductUom)).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
                {
                    Position = 9,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, val) => obj.Id = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
                {
                    Position = 10,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref obj, val) => obj.CreatedByUserId = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
                {
                    Position = 11,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref obj, val) => obj.UpdatedByUserId = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.DateTime>
                {
                    Position = 12,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref obj, val) => obj.CreatedAt = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.DateTime>
                {
                    Position = 13,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref obj, val) => obj.UpdatedAt = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, bool>
                {
                    Position = 14,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsDeleted,
                    Setter = static (ref obj, val) => obj.IsDeleted = val,
                    MemberInfoFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.BaseDbEntity)).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                }
            ];
        }

        private IConstructorShape __CreateConstructor_ProductUom()
            // Defines a construction strategy for object types.
            => new SourceGenConstructorShape<global::Shared.Common.Entities.ProductUom, EmptyArgumentState>
            {
                // The type to which this constructor delegate belongs.
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                // Exposes the unparameterized form of the default constructor, if available.
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductUom(),
                MethodBaseFactory = static () => global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Shared.Common.Entities.ProductUom)).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };

        /// <summary>
        /// Gets an instance of <see cref="PolyType.Abstractions.ITypeShape"/> describing the <see cref="global::Shared.Common.Enums.PropertyRequirement"/> type.
        /// </summary>
        public ITypeShape<global::Shared.Common.Enums.PropertyRequirement> PropertyRequirement
        {
            get => __PropertyRequirement ?? __Init_Singleton<ITypeShape<global::Shared.Common.Enums.PropertyRequirement>>(ref __PropertyRequirement, __Create_PropertyRequirement());
        }

        private ITypeShape<global::Shared.Common.Enums.PropertyRequirement> __Create_PropertyRequirement()
        {
            var result = new SourceGenEnumTypeShape<global::Shared.Common.Enums.PropertyRequirement, int>
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_PropertyRequirement(),
            };

            result.Provider = this;
            return result;
        }

        private static IReadOnlyDictionary<string, int> __CreateMemberDictionary_PropertyRequirement()
            => new Dictionary<string, int>
            {
                ["None"] = 0,
                ["Optional"] = 1,
                ["Required"] = 2,
            };

        /// <summary>
        /// Gets an instance of <see cref="PolyType.Abstractions.ITypeShape"/> describing the <see cref="global::Shared.Common.Entities.Role"/> type.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.Role> Role
        {
            get => __Role ?? __Init_Singleton<ITypeShape<global::Shared.Common.Entities.Role>>(ref __Role, __Create_Role());
        }

        private ITypeShape<global::Shared.Common.Entities.Role> __Create_Role()
        {
            var result = new SourceGenObjectTypeShape<global::Shared.Common.Entities.Role>
            {
                PropertiesFactory = __CreateProperties_Role,
                ConstructorFactory = __CreateConstructor_Role,
            };

            result.Provider = this;
            return result;
        }
    }
}
#nullable restore
