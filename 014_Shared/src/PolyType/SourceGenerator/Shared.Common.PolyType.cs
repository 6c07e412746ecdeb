/*
 * Builds the type shapes for a handling unit filter, a handling unit identifier scheme enum and a
 * handling unit product, which shape-based consumers read to get, set, construct and enumerate
 * these types without reflection. Each public shape property caches its shape in a backing field
 * and builds it on the first read only. Object shapes hand over factory methods rather than
 * finished lists, so property and constructor shapes are built only when asked for. Each shape
 * points back to this provider through Provider, and property shapes link to other shapes of the
 * same provider for their declaring and value types.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns an object shape whose property and constructor lists come from method-group
        /// factories, so building the shape itself allocates no property or constructor shapes.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Filters.HandlingUnitFilter> __Create_HandlingUnitFilter()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Filters.HandlingUnitFilter>()
            {
                PropertiesFactory = __CreateProperties_HandlingUnitFilter,
                ConstructorFactory = __CreateConstructor_HandlingUnitFilter,
                Provider = this,
            };

            return shape;
        }

        /// <summary>
        /// Position follows declaration order (0, 1, 2), and Name holds the exact member name that
        /// the reflection lookups below search for.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_HandlingUnitFilter()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.HandlingUnitFilter, global::System.Nullable<global::System.Guid>>()
                {
                    Position = 0,
                    Name = "SeriesId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.HandlingUnitFilter>)HandlingUnitFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.SeriesId,
                    Setter = static (ref obj, value) => obj.SeriesId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.HandlingUnitFilter).GetProperty("SeriesId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.HandlingUnitFilter, string>()
                {
                    Position = 1,
                    Name = "HandlingUnitIdentifier",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.HandlingUnitFilter>)HandlingUnitFilter,
                    PropertyType = String,
                    Getter = static obj => obj.HandlingUnitIdentifier,
                    Setter = static (ref obj, value) => obj.HandlingUnitIdentifier = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.HandlingUnitFilter).GetProperty("HandlingUnitIdentifier", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.HandlingUnitFilter, string>()
                {
                    Position = 2,
                    Name = "LabelCodeSearch",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.HandlingUnitFilter>)HandlingUnitFilter,
                    PropertyType = String,
                    Getter = static obj => obj.LabelCodeSearch,
                    Setter = static (ref obj, value) => obj.LabelCodeSearch = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.HandlingUnitFilter).GetProperty("LabelCodeSearch", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// EmptyArgumentState marks a constructor with no parameters, so instances come only from
        /// DefaultConstructor and need no argument collection.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_HandlingUnitFilter()
        {
            var ctor = new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Filters.HandlingUnitFilter, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.HandlingUnitFilter>)HandlingUnitFilter,
                IsPublic = true,
                DefaultConstructor = static () => new global::Shared.Common.Filters.HandlingUnitFilter(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Filters.HandlingUnitFilter).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            };
            return ctor;
        }

        /// <summary>
        /// Reads the cached shape if the field is set, otherwise builds one and passes the field by
        /// ref to __Init_Singleton so the result can be stored for later reads.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Enums.HandlingUnitIdentifierScheme> HandlingUnitIdentifierScheme => __HandlingUnitIdentifierScheme ?? this.__Init_Singleton(ref __HandlingUnitIdentifierScheme, __Create_HandlingUnitIdentifierScheme());

        private global::PolyType.ITypeShape<global::Shared.Common.Enums.HandlingUnitIdentifierScheme> __Create_HandlingUnitIdentifierScheme()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.Enums.HandlingUnitIdentifierScheme, int>()
            {
                // Kept as a lambda so the Int32 shape is resolved only when the underlying type is
                // requested, not while this enum shape is being built.
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_HandlingUnitIdentifierScheme(),
                Provider = this,
            };

            return shape;
        }

        /// <summary>
        /// Maps each member name to its int value, so a name-based format reads "Sscc" as 1 and
        /// writes 0 as "Lpn"; a name missing from this map has no entry to match.
        /// </summary>
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_HandlingUnitIdentifierScheme()
        {
            var members = new global::System.Collections.Generic.Dictionary<string, int>
            {
                ["Lpn"] = 0,
                ["Sscc"] = 1,
            };

            return members;
        }

        /// <summary>
        /// Uses the same cache-or-build pattern as HandlingUnitIdentifierScheme, with its own
        /// backing field.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.HandlingUnitProduct> HandlingUnitProduct => __HandlingUnitProduct ?? this.__Init_Singleton(ref __HandlingUnitProduct, __Create_HandlingUnitProduct());

        /// <summary>
        /// Mirrors the filter shape: both lists stay deferred behind their factory methods until a
        /// consumer asks for them.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.HandlingUnitProduct> __Create_HandlingUnitProduct()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.HandlingUnitProduct>()
            {
                PropertiesFactory = __CreateProperties_HandlingUnitProduct,
                ConstructorFactory = __CreateConstructor_HandlingUnitProduct,
                Provider = this,
            };

            return shape;
        }
    }
}
