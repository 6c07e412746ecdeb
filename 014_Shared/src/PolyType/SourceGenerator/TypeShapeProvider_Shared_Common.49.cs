/*
 * Describes, at run time, the shapes of an enum and of two entity classes: their members,
 * properties and constructors, each reachable through a public property on one provider. Each
 * public shape property returns a cached field and, only while that field is null, builds a shape
 * through a private create method and hands it to __Init_Singleton together with a ref to the
 * field. A built shape stores factory delegates rather than finished parts, so properties,
 * constructors, underlying types and reflection lookups are produced only when first asked for.
 * That is what lets one shape point at another, as ProductUom's properties point at the Product,
 * UOM and Guid shapes, without every shape being built up front.
 */
namespace PolyType.SourceGenerator
{
    using global::Shared.Common.Entities;
    using global::Shared.Common.Enums;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    
    /// <summary>
    /// Provides a model for reflecting over types included in the assembly or one of its references.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// The ?? means __Create_PropertyRequirement runs only while __PropertyRequirement is still
        /// null; after that the cached shape is returned directly. The ! only silences the nullable
        /// warning, because the create method is declared to return a nullable shape even though it
        /// always returns a new instance.
        /// </summary>
        public ITypeShape<global::Shared.Common.Enums.PropertyRequirement> PropertyRequirement => __PropertyRequirement ?? this.__Init_Singleton<ITypeShape<global::Shared.Common.Enums.PropertyRequirement>>(ref __PropertyRequirement, __Create_PropertyRequirement()!);
        
        /// <summary>
        /// Builds the enum shape once per cache miss: the underlying type is fixed as int, and the
        /// member table comes from __CreateMemberDictionary_PropertyRequirement.
        /// </summary>
        private ITypeShape<global::Shared.Common.Enums.PropertyRequirement>? __Create_PropertyRequirement()
        {
            // UnderlyingTypeFactory is a lambda, so the Int32 shape is looked up only when
            // something asks for the underlying type, not while this shape is being built.
            SourceGenEnumTypeShape<global::Shared.Common.Enums.PropertyRequirement, int>? __type = new()
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_PropertyRequirement(),
            };
            
            ((SourceGenTypeShape<global::Shared.Common.Enums.PropertyRequirement>)__type).Provider = this;
            // Provider is assigned through the base SourceGenTypeShape cast before the shape is
            // returned, so any caller, including __Init_Singleton, receives a shape already linked
            // back to this provider.
            return __type;
        }

        /// <summary>
        /// Each call allocates a fresh dictionary from member name to int value. For example, a
        /// lookup of "Required" yields 2 and "None" yields 0. Names are compared with the default
        /// ordinal string comparer, so "required" would not match.
        /// </summary>
        private static IReadOnlyDictionary<string, int>? __CreateMemberDictionary_PropertyRequirement() => new Dictionary<string, int>
            {
                ["None"] = 0,
                ["Optional"] = 1,
                ["Required"] = 2,
            };

        /// <summary>
        /// Returns one property shape per ProductUom property, fifteen in all, with Position
        /// running 0 to 14 in array order. Positions 0 to 8 are looked up on ProductUom itself, and
        /// 9 to 14 are looked up on BaseDbEntity by their MemberInfoFactory. Every entry casts the
        /// ProductUom shape to IObjectTypeShape, which throws InvalidCastException if that shape is
        /// not an object shape. Getters and setters are static lambdas that take the instance by
        /// ref and read or assign the property directly, with no reflection.
        /// </summary>
        private IPropertyShape[] __CreateProperties_ProductUom() =>
        [
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
            {
                // Position records the order of the entry. Reordering these entries without
                // renumbering them would make Position and array order disagree.
                Position = 0,
                Name = "ProductId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductUom obj) => obj.ProductId,
                Setter = static (ref global::Shared.Common.Entities.ProductUom obj, global::System.Nullable<global::System.Guid> value) => obj.ProductId = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
            {
                // Same Nullable<Guid> pattern as ProductId, so it shares the Nullable_Guid shape.
                // A null value is passed through the setter unchanged.
                Position = 1,
                Name = "UOMId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductUom obj) => obj.UOMId,
                Setter = static (ref global::Shared.Common.Entities.ProductUom obj, global::System.Nullable<global::System.Guid> value) => obj.UOMId = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("UOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, decimal>
            {
                // For decimal, IsGetterNonNullable and IsSetterNonNullable are set, because a
                // value type can never hold null. The two Nullable<Guid> entries above leave these
                // flags unset.
                Position = 2,
                Name = "ToBaseFactor",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Decimal,
                Getter = static (ref global::Shared.Common.Entities.ProductUom obj) => obj.ToBaseFactor,
                Setter = static (ref global::Shared.Common.Entities.ProductUom obj, decimal value) => obj.ToBaseFactor = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("ToBaseFactor", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, bool>
            {
                // The first of four bool properties built the same way. Each points at the shared
                // Boolean shape and carries the non-null flags, because bool is a value type.
                Position = 3,
                Name = "UseInCollection",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.ProductUom obj) => obj.UseInCollection,
                Setter = static (ref global::Shared.Common.Entities.ProductUom obj, bool value) => obj.UseInCollection = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("UseInCollection", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, bool>
            {
                // The MemberInfoFactory asks for a non-indexed property named UseInSales whose
                // type is exactly bool, across public and non-public instance members. Reflection
                // returns null if no such property exists, and that lookup happens only when the
                // factory is invoked.
                Position = 4,
                Name = "UseInSales",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.ProductUom obj) => obj.UseInSales,
                Setter = static (ref global::Shared.Common.Entities.ProductUom obj, bool value) => obj.UseInSales = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("UseInSales", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, bool>
            {
                // Same bool pattern as UseInSales. Only the name and the accessor lambdas differ.
                Position = 5,
                Name = "UseInPurchase",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.ProductUom obj) => obj.UseInPurchase,
                Setter = static (ref global::Shared.Common.Entities.ProductUom obj, bool value) => obj.UseInPurchase = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("UseInPurchase", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, bool>
            {
                // The last of the bool properties declared on ProductUom. After this entry come
                // the navigation properties Product and UOM.
                Position = 6,
                Name = "AutoPack",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.ProductUom obj) => obj.AutoPack,
                Setter = static (ref global::Shared.Common.Entities.ProductUom obj, bool value) => obj.AutoPack = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("AutoPack", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::Shared.Common.Entities.Product>
            {
                // PropertyType refers to the Product shape property, which is itself cached.
                // Reading it here creates or reuses that shape only when this array is built. The
                // non-null flags are absent, so a null Product is allowed through the getter and
                // the setter.
                Position = 7,
                Name = "Product",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Product,
                Getter = static (ref global::Shared.Common.Entities.ProductUom obj) => obj.Product,
                Setter = static (ref global::Shared.Common.Entities.ProductUom obj, global::Shared.Common.Entities.Product value) => obj.Product = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::Shared.Common.Entities.UOM>
            {
                // Same pattern as Product, but it points at the UOM shape. Because the property
                // and the type share the name UOM, the PropertyType line resolves to the
                // provider's UOM shape property.
                Position = 8,
                Name = "UOM",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = UOM,
                Getter = static (ref global::Shared.Common.Entities.ProductUom obj) => obj.UOM,
                Setter = static (ref global::Shared.Common.Entities.ProductUom obj, global::Shared.Common.Entities.UOM value) => obj.UOM = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.ProductUom).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
            {
                // The getter and setter go through ProductUom, while the MemberInfoFactory
                // resolves Id on BaseDbEntity, where the property is found by this lookup.
                // DeclaringType stays ProductUom because the shape describes the property as seen
                // on that type.
                Position = 9,
                Name = "Id",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductUom obj) => obj.Id,
                Setter = static (ref global::Shared.Common.Entities.ProductUom obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
            {
                // The first of two audit user ids looked up on BaseDbEntity. Like Id, it uses the
                // Nullable_Guid shape and carries no non-null flags.
                Position = 10,
                Name = "CreatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductUom obj) => obj.CreatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.ProductUom obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
            {
                // Same pattern as CreatedByUserId, with the same shape, binding flags and
                // nullability.
                Position = 11,
                Name = "UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Shared.Common.Entities.ProductUom obj) => obj.UpdatedByUserId,
                Setter = static (ref global::Shared.Common.Entities.ProductUom obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.DateTime>
            {
                // DateTime is a value type, so both non-null flags are set, matching the decimal
                // and bool entries.
                Position = 12,
                Name = "CreatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.ProductUom obj) => obj.CreatedAt,
                Setter = static (ref global::Shared.Common.Entities.ProductUom obj, global::System.DateTime value) => obj.CreatedAt = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, global::System.DateTime>
            {
                // Same DateTime pattern as CreatedAt, looked up on BaseDbEntity with the exact
                // type DateTime.
                Position = 13,
                Name = "UpdatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = DateTime,
                Getter = static (ref global::Shared.Common.Entities.ProductUom obj) => obj.UpdatedAt,
                Setter = static (ref global::Shared.Common.Entities.ProductUom obj, global::System.DateTime value) => obj.UpdatedAt = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductUom, bool>
            {
                // The last entry, at Position 14. Adding a property after it would need Position
                // 15 to keep numbering continuous with array order.
                Position = 14,
                Name = "IsDeleted",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.Entities.ProductUom obj) => obj.IsDeleted,
                Setter = static (ref global::Shared.Common.Entities.ProductUom obj, bool value) => obj.IsDeleted = value,
                MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];
        
        /// <summary>
        /// Describes ProductUom as built through its parameterless constructor. EmptyArgumentState
        /// as the argument-state type means construction needs no collected arguments.
        /// </summary>
        private IConstructorShape __CreateConstructor_ProductUom() => new SourceGenConstructorShape<global::Shared.Common.Entities.ProductUom, EmptyArgumentState>
        {
            // DefaultConstructor calls new ProductUom() directly. MethodBaseFactory separately
            // finds the same parameterless constructor by reflection, using EmptyTypes, and runs
            // only when its metadata is requested.
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductUom>)ProductUom,
            DefaultConstructor = () => new global::Shared.Common.Entities.ProductUom(),
            MethodBaseFactory = () => typeof(global::Shared.Common.Entities.ProductUom).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };

        /// <summary>
        /// Same caching pattern as PropertyRequirement: __Create_ReportFile runs only while
        /// __ReportFile is null, and the result goes through __Init_Singleton with a ref to the
        /// field.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.ReportFile> ReportFile => __ReportFile ?? this.__Init_Singleton<ITypeShape<global::Shared.Common.Entities.ReportFile>>(ref __ReportFile, __Create_ReportFile()!);

        /// <summary>
        /// Builds an object shape for ReportFile rather than an enum shape, so it carries property
        /// and constructor factories in place of a member table.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.ReportFile>? __Create_ReportFile()
        {
            // PropertiesFactory and ConstructorFactory are assigned as method groups, not called.
            // Creating the ReportFile shape therefore touches none of the shapes its properties
            // refer to until those factories are invoked.
            SourceGenObjectTypeShape<global::Shared.Common.Entities.ReportFile>? __type = new()
            {
                PropertiesFactory = __CreateProperties_ReportFile,
                ConstructorFactory = __CreateConstructor_ReportFile,
            };
            
            ((SourceGenTypeShape<global::Shared.Common.Entities.ReportFile>)__type).Provider = this;
            // Returned only after Provider is set, the same order used in
            // __Create_PropertyRequirement.
            return __type;
        }
    }
}
