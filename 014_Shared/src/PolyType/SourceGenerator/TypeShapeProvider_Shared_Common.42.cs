/*
 * Describes the PackSpecMaterial entity to PolyType as part of a shape provider whose other
 * members live elsewhere in the partial class. It lists the entity's properties as strongly typed
 * accessors, describes its parameterless constructor, and exposes a lazily created shape for the
 * PackSpecMaterialType enum. The property and constructor builders read other shape properties of
 * this same provider (PackSpecMaterial, Nullable_Guid, Decimal, DateTime, Boolean, Product, UOM).
 * Those shapes are therefore shared between entries instead of being rebuilt for each one.
 * Reflection appears only inside the factory lambdas, so a PropertyInfo or ConstructorInfo is
 * looked up only when some caller asks for it.
 */
#pragma warning disable 8669, CS1570
#nullable enable

namespace PolyType.SourceGenerator
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections.Concurrent;
    using System.Runtime.CompilerServices;
    using System.Reflection;
    using System.Text.Json;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using Shared.Common.Entities;
    using Shared.Common.Enums;
    
    
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a fresh array of nineteen property shapes, one per readable and writable property
        /// of PackSpecMaterial, each bound to its declaring object shape and the shared shape of
        /// its value type. Thirteen entries are declared on PackSpecMaterial itself. The last six
        /// (Id through IsDeleted) are found through BaseDbEntity, whose members the entity also
        /// exposes. Each call allocates new shape objects, so the result is meant to be built once
        /// by whoever owns the PackSpecMaterial object shape rather than on every lookup.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpecMaterial()
        {
            // Array order matches the Position values, which run without gaps from 0 to 18, so
            // index and position agree for every entry. When a property is added, inserted or
            // removed, the later Position numbers must be shifted to keep that agreement. Entries
            // that hold a non-nullable value type (the enum, Decimal, DateTime, Boolean) set both
            // IsGetterNonNullable and IsSetterNonNullable. Nullable Guid entries and the Product
            // and UOM references leave those two flags unset. Product backs both Product and
            // SeparatorProduct, and UOM backs both UOM and SeparatorUOM, so those pairs share one
            // value shape.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, System.Nullable<System.Guid>>
                {
                    // Each initializer follows the same pattern: the Getter and Setter are static
                    // lambdas that take the instance by ref, cast it to PackSpecMaterial and read
                    // or assign the named property directly, so no closure state is captured and
                    // no reflection runs on the read/write path. MemberInfoFactory finds the same
                    // property by name, public or non-public instance binding, exact return type
                    // and an empty index-parameter list. Renaming or retyping a property on the
                    // entity therefore means changing Name, both lambdas and the typeof argument
                    // together; otherwise the lambdas stop compiling or the lookup stops matching.
                    Position = 0,
                    Name = "PackSpecLevelId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@PackSpecLevelId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@PackSpecLevelId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty("PackSpecLevelId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<System.Guid>), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, Shared.Common.Enums.PackSpecMaterialType>
                {
                    Position = 1,
                    Name = "PackSpecMaterialType",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = PackSpecMaterialType,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@PackSpecMaterialType,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@PackSpecMaterialType = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty("PackSpecMaterialType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.PackSpecMaterialType), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, System.Nullable<System.Guid>>
                {
                    Position = 2,
                    Name = "ProductId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@ProductId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<System.Guid>), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, System.Decimal>
                {
                    Position = 3,
                    Name = "Quantity",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@Quantity,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@Quantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, System.Decimal>
                {
                    Position = 4,
                    Name = "QuantityPerLayer",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@QuantityPerLayer,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@QuantityPerLayer = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty("QuantityPerLayer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, System.Nullable<System.Guid>>
                {
                    Position = 5,
                    Name = "UOMId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@UOMId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@UOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<System.Guid>), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, System.Nullable<System.Guid>>
                {
                    Position = 6,
                    Name = "SeparatorProductId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@SeparatorProductId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@SeparatorProductId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty("SeparatorProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<System.Guid>), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, System.Decimal>
                {
                    Position = 7,
                    Name = "SeparatorQuantityPerLayer",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@SeparatorQuantityPerLayer,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@SeparatorQuantityPerLayer = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty("SeparatorQuantityPerLayer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, System.Nullable<System.Guid>>
                {
                    Position = 8,
                    Name = "SeparatorUOMId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@SeparatorUOMId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@SeparatorUOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty("SeparatorUOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<System.Guid>), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, Shared.Common.Entities.Product>
                {
                    Position = 9,
                    Name = "Product",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Product,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@Product,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@Product = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, Shared.Common.Entities.UOM>
                {
                    Position = 10,
                    Name = "UOM",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = UOM,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@UOM,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@UOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, Shared.Common.Entities.Product>
                {
                    Position = 11,
                    Name = "SeparatorProduct",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Product,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@SeparatorProduct,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@SeparatorProduct = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty("SeparatorProduct", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, Shared.Common.Entities.UOM>
                {
                    Position = 12,
                    Name = "SeparatorUOM",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = UOM,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@SeparatorUOM,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@SeparatorUOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetProperty("SeparatorUOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, System.Nullable<System.Guid>>
                {
                    Position = 13,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<System.Guid>), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, System.Nullable<System.Guid>>
                {
                    Position = 14,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<System.Guid>), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, System.Nullable<System.Guid>>
                {
                    Position = 15,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<System.Guid>), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, System.DateTime>
                {
                    Position = 16,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, System.DateTime>
                {
                    Position = 17,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<Shared.Common.Entities.PackSpecMaterial, System.Boolean>
                {
                    Position = 18,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecMaterial)obj).@IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null)!,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
        
        /// <summary>
        /// Describes how to create a PackSpecMaterial with no arguments, using EmptyArgumentState
        /// as the argument-state type because there are no constructor parameters to collect.
        /// Properties are then populated afterwards through the setters built in
        /// __CreateProperties_PackSpecMaterial. Like the property builder, it allocates a new shape
        /// on every call and casts the provider's PackSpecMaterial shape to an object shape; that
        /// cast throws InvalidCastException if the provider's PackSpecMaterial member is not an
        /// object shape.
        /// </summary>
        private IConstructorShape __CreateConstructor_PackSpecMaterial()
        {
            // DefaultConstructor calls the parameterless constructor directly, so instances are
            // created without reflection. MethodBaseFactory resolves that same constructor only on
            // demand, matching public or non-public instance constructors with Type.EmptyTypes as
            // the parameter list. If the entity ever gains only parameterized constructors, both
            // the lambda and this lookup must change, and EmptyArgumentState would no longer fit.
            return new SourceGenConstructorShape<Shared.Common.Entities.PackSpecMaterial, EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>)PackSpecMaterial,
                DefaultConstructor = static () => new global::Shared.Common.Entities.PackSpecMaterial(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.PackSpecMaterial).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null)!,
                IsPublic = true,
            };
        }
        
        /// <summary>
        /// Exposes the shape for the PackSpecMaterialType enum, the same shape used as PropertyType
        /// by the Position 1 entry above. Callers reach it through this property instead of calling
        /// __Create_PackSpecMaterialType directly, so they share whatever instance ends up stored
        /// in the backing field.
        /// </summary>
        public ITypeShape<Shared.Common.Enums.PackSpecMaterialType> PackSpecMaterialType
        {
            // When the backing field is already non-null, the ?? returns it and nothing is
            // created. When it is null, C# evaluates the arguments first, so
            // __Create_PackSpecMaterialType runs before __Init_Singleton receives the field by
            // ref. Two threads reading the property at the same time can therefore each build a
            // shape. Which instance is kept and returned is decided inside __Init_Singleton, so
            // code here must not assume the shape it just created is the one stored.
            get => __PackSpecMaterialType ?? __Init_Singleton(ref __PackSpecMaterialType, __Create_PackSpecMaterialType());
        }
    }
}
