/*
 * Supplies type shapes for the Product, ProductEggSizeMapping, ProductEggSizeMappingFilter and
 * ProductFilter types as one part of a larger partial provider class. Each public shape property
 * caches its shape in a backing field and builds it on first read through a __Create method. That
 * method only wires in delegates for the property list and the constructor, so those arrays are
 * built when the delegates are invoked, not when the shape is created. Property shapes pair
 * position, name and the member type's shape with static accessors and a reflection lookup that
 * runs only when MemberInfo is requested. Attribute factories hand out ready-made
 * NotMappedAttribute instances for several Product members.
 */
namespace PolyType.SourceGenerator
{
    using global::Shared.Common.Entities;
    using global::Shared.Common.Filters;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.ReflectionProvider;
    using PolyType.SourceGenModel;
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the attribute list for Product's HasEggProductionSystem member: one
        /// NotMappedAttribute, with IsInherited false so it counts as declared on the member itself
        /// rather than picked up from a base declaration. Each call returns a new array holding a
        /// new attribute instance, so callers can't share or mutate one another's copies.
        /// </summary>
        private static SourceGenAttributeInfo[] __AttributeFactory_Product_HasEggProductionSystem()
        {
            // A collection expression with a single element, so the result always has length 1.
            return [
                new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }];
        }

        /// <summary>
        /// Same single NotMappedAttribute entry as the factory above, here for the
        /// HasEggProducerCode member; each Has* member gets its own factory method even though the
        /// contents are identical.
        /// </summary>
        private static SourceGenAttributeInfo[] __AttributeFactory_Product_HasEggProducerCode()
        {
            return [
                new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }];
        }

        /// <summary>
        /// Attribute list for HasLayDate: one fresh NotMappedAttribute, not inherited.
        /// </summary>
        private static SourceGenAttributeInfo[] __AttributeFactory_Product_HasLayDate()
        {
            return [
                new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }];
        }

        /// <summary>
        /// Attribute list for HasProductionDate, built the same way as the other Has* factories.
        /// </summary>
        private static SourceGenAttributeInfo[] __AttributeFactory_Product_HasProductionDate()
        {
            return [
                new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }];
        }

        /// <summary>
        /// Attribute list for HasBestBeforeDate; it is the last of the five identical
        /// NotMappedAttribute factories for Product.
        /// </summary>
        private static SourceGenAttributeInfo[] __AttributeFactory_Product_HasBestBeforeDate()
        {
            return [
                new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }];
        }

        /// <summary>
        /// Describes how to create a Product with no arguments; EmptyArgumentState marks that no
        /// constructor parameters have to be gathered before the call.
        /// </summary>
        private IConstructorShape __CreateConstructor_Product()
        {
            // The cast on DeclaringType reads the Product shape property, which builds and caches
            // the shape first if the field is still null.
            return new SourceGenConstructorShape<Product, EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<Product>)Product,
                DefaultConstructor = static () => new Product(),
                MethodBaseFactory = static () => typeof(Product).GetConstructor(System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Lazy accessor: when the backing field is set it is returned as is; otherwise
        /// __Create_ProductEggSizeMapping runs first and its result goes with a ref to the field
        /// into __Init_Singleton, whose return value is what the caller gets. __Create is evaluated
        /// before that call, so two threads that both see null can each build a shape.
        /// </summary>
        public ITypeShape<ProductEggSizeMapping> ProductEggSizeMapping => __ProductEggSizeMapping ?? __Init_Singleton(ref __ProductEggSizeMapping, __Create_ProductEggSizeMapping());

        /// <summary>
        /// Creates the object shape without building any properties or constructor; the method
        /// groups become delegates that run later, which keeps the cost of the first access low.
        /// </summary>
        private ITypeShape<ProductEggSizeMapping> __Create_ProductEggSizeMapping()
        {
            // Provider = this ties the shape to this provider instance, the same one whose
            // properties supply member type shapes such as Nullable_Guid.
            return new SourceGenObjectTypeShape<ProductEggSizeMapping>
            {
                Provider = this,
                PropertiesFactory = __CreateProperties_ProductEggSizeMapping,
                ConstructorFactory = __CreateConstructor_ProductEggSizeMapping,
            };
        }

        /// <summary>
        /// Returns the nine property shapes of ProductEggSizeMapping: three declared on the type
        /// itself, then six inherited members whose reflection lookups go through BaseDbEntity.
        /// Position values 0 to 8 match the order of the array.
        /// </summary>
        private IPropertyShape[] __CreateProperties_ProductEggSizeMapping()
        {
            // A new array and new shape objects are made on every call.
            return [
                new SourceGenPropertyShape<ProductEggSizeMapping, global::System.Guid?>
                {
                    // DeclaringType casts the cached ProductEggSizeMapping shape; the cast holds
                    // because __Create_ProductEggSizeMapping returns a SourceGenObjectTypeShape.
                    // MemberInfoFactory asks for an instance property of this exact name and
                    // return type with no index parameters, public or not, and runs only when
                    // reflection metadata is requested.
                    Position = 0,
                    Name = "ProductId",
                    DeclaringType = (IObjectTypeShape<ProductEggSizeMapping>)ProductEggSizeMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.ProductId,
                    Setter = static (ref obj, value) => obj.ProductId = value,
                    MemberInfoFactory = static () => typeof(ProductEggSizeMapping).GetProperty("ProductId", System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, typeof(global::System.Guid?), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new SourceGenPropertyShape<ProductEggSizeMapping, global::System.Guid?>
                {
                    // The Setter takes the instance by ref so the same delegate signature works
                    // for value types; for this class the ref only passes the reference along.
                    Position = 1,
                    Name = "EggSizeId",
                    DeclaringType = (IObjectTypeShape<ProductEggSizeMapping>)ProductEggSizeMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.EggSizeId,
                    Setter = static (ref obj, value) => obj.EggSizeId = value,
                    MemberInfoFactory = static () => typeof(ProductEggSizeMapping).GetProperty("EggSizeId", System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, typeof(global::System.Guid?), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new SourceGenPropertyShape<ProductEggSizeMapping, global::Shared.Common.Entities.EggSize?>
                {
                    // The shape's generic argument is EggSize? but the reflection lookup uses
                    // typeof(EggSize), because a nullable reference annotation has no runtime type
                    // of its own. The Guid? members must use typeof(Guid?), since Nullable<Guid>
                    // is a distinct runtime type. No non-nullable flags are set because the
                    // reference may be null.
                    Position = 2,
                    Name = "EggSize",
                    DeclaringType = (IObjectTypeShape<ProductEggSizeMapping>)ProductEggSizeMapping,
                    PropertyType = EggSize,
                    Getter = static obj => obj.EggSize,
                    Setter = static (ref obj, value) => obj.EggSize = value,
                    MemberInfoFactory = static () => typeof(ProductEggSizeMapping).GetProperty("EggSize", System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, typeof(global::Shared.Common.Entities.EggSize), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new SourceGenPropertyShape<ProductEggSizeMapping, global::System.Guid?>
                {
                    // Id and the four members after it are looked up on BaseDbEntity instead of
                    // ProductEggSizeMapping because they are declared there. Getter and Setter
                    // still go through the derived type.
                    Position = 3,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<ProductEggSizeMapping>)ProductEggSizeMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("Id", System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, typeof(global::System.Guid?), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new SourceGenPropertyShape<ProductEggSizeMapping, global::System.Guid?>
                {
                    // CreatedByUserId is a nullable Guid, so PropertyType reuses the shared
                    // Nullable_Guid shape and neither accessor is marked non-nullable.
                    Position = 4,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<ProductEggSizeMapping>)ProductEggSizeMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("CreatedByUserId", System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, typeof(global::System.Guid?), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new SourceGenPropertyShape<ProductEggSizeMapping, global::System.Guid?>
                {
                    // UpdatedByUserId mirrors CreatedByUserId: same shape, same BaseDbEntity
                    // lookup.
                    Position = 5,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<ProductEggSizeMapping>)ProductEggSizeMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("UpdatedByUserId", System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, typeof(global::System.Guid?), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new SourceGenPropertyShape<ProductEggSizeMapping, global::System.DateTime>
                {
                    // DateTime is a value type, so its getter and setter are flagged non-nullable;
                    // the Guid? entries leave both flags at their default.
                    Position = 6,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<ProductEggSizeMapping>)ProductEggSizeMapping,
                    PropertyType = DateTime,
                    Getter = static obj => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("CreatedAt", System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, typeof(global::System.DateTime), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new SourceGenPropertyShape<ProductEggSizeMapping, global::System.DateTime>
                {
                    // UpdatedAt matches CreatedAt. After it, IsDeleted at position 8 closes the
                    // list, with the bool shape and the same non-nullable flags.
                    Position = 7,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<ProductEggSizeMapping>)ProductEggSizeMapping,
                    PropertyType = DateTime,
                    Getter = static obj => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("UpdatedAt", System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, typeof(global::System.DateTime), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new SourceGenPropertyShape<ProductEggSizeMapping, bool>
                {
                    Position = 8,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<ProductEggSizeMapping>)ProductEggSizeMapping,
                    PropertyType = Boolean,
                    Getter = static obj => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty("IsDeleted", System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, typeof(bool), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }

        /// <summary>
        /// Builds the constructor shape for ProductEggSizeMapping the same way as for Product:
        /// DefaultConstructor calls new directly, and MethodBaseFactory finds the parameterless
        /// instance constructor through reflection only on request.
        /// </summary>
        private IConstructorShape __CreateConstructor_ProductEggSizeMapping()
        {
            // IsPublic is fixed to true here rather than read from the ConstructorInfo that
            // MethodBaseFactory returns.
            return new SourceGenConstructorShape<ProductEggSizeMapping, EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<ProductEggSizeMapping>)ProductEggSizeMapping,
                DefaultConstructor = static () => new ProductEggSizeMapping(),
                MethodBaseFactory = static () => typeof(ProductEggSizeMapping).GetConstructor(System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Same cache-then-create pattern as the other shape properties, with its own backing
        /// field.
        /// </summary>
        public ITypeShape<ProductEggSizeMappingFilter> ProductEggSizeMappingFilter => __ProductEggSizeMappingFilter ?? __Init_Singleton(ref __ProductEggSizeMappingFilter, __Create_ProductEggSizeMappingFilter());

        /// <summary>
        /// Object shape for the filter type, with deferred factories for its properties and
        /// constructor.
        /// </summary>
        private ITypeShape<ProductEggSizeMappingFilter> __Create_ProductEggSizeMappingFilter()
        {
            // The filter shape uses the same provider, so its Guid? members share the
            // Nullable_Guid shape with the entity.
            return new SourceGenObjectTypeShape<ProductEggSizeMappingFilter>
            {
                Provider = this,
                PropertiesFactory = __CreateProperties_ProductEggSizeMappingFilter,
                ConstructorFactory = __CreateConstructor_ProductEggSizeMappingFilter,
            };
        }

        /// <summary>
        /// The filter exposes only ProductId and EggSizeId, at positions 0 and 1; it has no members
        /// inherited from BaseDbEntity.
        /// </summary>
        private IPropertyShape[] __CreateProperties_ProductEggSizeMappingFilter()
        {
            // Both entries look up their PropertyInfo on ProductEggSizeMappingFilter itself.
            return [
                new SourceGenPropertyShape<ProductEggSizeMappingFilter, global::System.Guid?>
                {
                    // Nullable Guid, so no non-nullable flags; a null value here just means the
                    // field is unset.
                    Position = 0,
                    Name = "ProductId",
                    DeclaringType = (IObjectTypeShape<ProductEggSizeMappingFilter>)ProductEggSizeMappingFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.ProductId,
                    Setter = static (ref obj, value) => obj.ProductId = value,
                    MemberInfoFactory = static () => typeof(ProductEggSizeMappingFilter).GetProperty("ProductId", System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, typeof(global::System.Guid?), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new SourceGenPropertyShape<ProductEggSizeMappingFilter, global::System.Guid?>
                {
                    // Same setup as ProductId, differing only in name, position and accessors.
                    Position = 1,
                    Name = "EggSizeId",
                    DeclaringType = (IObjectTypeShape<ProductEggSizeMappingFilter>)ProductEggSizeMappingFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.EggSizeId,
                    Setter = static (ref obj, value) => obj.EggSizeId = value,
                    MemberInfoFactory = static () => typeof(ProductEggSizeMappingFilter).GetProperty("EggSizeId", System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, typeof(global::System.Guid?), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            ];
        }

        /// <summary>
        /// Parameterless constructor shape for the filter, matching the entity's constructor
        /// shapes.
        /// </summary>
        private IConstructorShape __CreateConstructor_ProductEggSizeMappingFilter()
        {
            // DeclaringType reads the lazily created filter shape, so it resolves to the cached
            // instance after the first access.
            return new SourceGenConstructorShape<ProductEggSizeMappingFilter, EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<ProductEggSizeMappingFilter>)ProductEggSizeMappingFilter,
                DefaultConstructor = static () => new ProductEggSizeMappingFilter(),
                MethodBaseFactory = static () => typeof(ProductEggSizeMappingFilter).GetConstructor(System.Reflection.BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Lazy, cached ProductFilter shape, built on first read through __Create_ProductFilter.
        /// </summary>
        public ITypeShape<ProductFilter> ProductFilter => __ProductFilter ?? __Init_Singleton(ref __ProductFilter, __Create_ProductFilter());

        /// <summary>
        /// Object shape for ProductFilter; its properties and constructor are built only when the
        /// factories it names are invoked.
        /// </summary>
        private ITypeShape<ProductFilter> __Create_ProductFilter()
        {
            // Provider, PropertiesFactory and ConstructorFactory follow the same pattern as the
            // other object shapes.
            return new SourceGenObjectTypeShape<ProductFilter>
            {
                Provider = this,
                PropertiesFactory = __CreateProperties_ProductFilter,
                ConstructorFactory = __CreateConstructor_ProductFilter,
            };
        }
    }
}
