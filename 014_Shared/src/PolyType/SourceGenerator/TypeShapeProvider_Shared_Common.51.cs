/*
 * Describes StockLevelReference and StockMovement to PolyType as object shapes, exposing members
 * through static accessor lambdas and leaving reflection to the optional MemberInfoFactory,
 * MethodBaseFactory and ReflectionInfoFactory lookups. StockLevelReference gets seven property
 * shapes, a constructor shape and seven constructor parameter shapes. Position n of a property,
 * Position n of a parameter, tuple element n and state slot ArgN all name the same member, so the
 * four must stay aligned. Construction fills the tuple through the parameter setters, then calls
 * the parameterless constructor with member initializers. StockMovement gets a lazily cached
 * object shape whose property and constructor factories run only when the shape asks for them.
 */
#pragma warning restore
#nullable enable

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the property shapes of StockLevelReference. A new array and new shape objects are
        /// created on each call, so repeated calls never share instances; the lambdas inside are
        /// static and capture nothing.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_StockLevelReference()
        {
            // Each element's Position equals its array index, 0 through 6. The same index is the
            // tuple slot ArgN read by the constructor below, so moving an entry here without
            // moving its parameter and initializer breaks the pairing.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevelReference, global::System.Guid>
                {
                    // Guid is a non-nullable struct, so both accessors are flagged non-nullable.
                    // Getter and Setter take the instance by ref, so a setter call updates the
                    // instance the caller holds. MemberInfoFactory runs only when asked. It
                    // matches by name, by return type typeof(Guid) and by an empty index list, so
                    // it returns null if the property's type changes.
                    Position = 0,
                    Name = "ProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
                    PropertyType = Guid,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj) => obj.ProductId,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj, global::System.Guid value) => obj.ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevelReference, global::System.Guid?>
                {
                    // PropertyType points at the Nullable_Guid shape instead of Guid.
                    // IsGetterNonNullable and IsSetterNonNullable are left at their defaults, so
                    // null is an accepted value both when reading and when writing
                    // ProductPackagingId.
                    Position = 1,
                    Name = "ProductPackagingId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj) => obj.ProductPackagingId,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj, global::System.Guid? value) => obj.ProductPackagingId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("ProductPackagingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevelReference, global::System.Guid>
                {
                    // Same pattern as ProductId. The DeclaringType cast is explicit, so it throws
                    // InvalidCastException if the provider's StockLevelReference shape is not an
                    // IObjectTypeShape of that type; every entry in this array and the constructor
                    // shape rely on the same cast.
                    Position = 2,
                    Name = "LocationId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
                    PropertyType = Guid,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj) => obj.LocationId,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj, global::System.Guid value) => obj.LocationId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("LocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevelReference, global::System.Guid?>
                {
                    // HandlingUnitId is nullable at position 3. A null read from the getter can be
                    // written back unchanged through the setter, whose value parameter is Guid?.
                    Position = 3,
                    Name = "HandlingUnitId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj) => obj.HandlingUnitId,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj, global::System.Guid? value) => obj.HandlingUnitId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("HandlingUnitId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevelReference, global::System.Guid?>
                {
                    // LotId is nullable at position 4. MemberInfoFactory passes typeof(Guid?), so
                    // it only matches a property declared as Nullable<Guid>; a plain Guid property
                    // of that name would not be found.
                    Position = 4,
                    Name = "LotId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj) => obj.LotId,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj, global::System.Guid? value) => obj.LotId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("LotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevelReference, global::System.Guid>
                {
                    // UOMId is non-nullable at position 5. It pairs with tuple element UOMId and
                    // state.Arg5 in the constructor and parameter shapes below.
                    Position = 5,
                    Name = "UOMId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
                    PropertyType = Guid,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj) => obj.UOMId,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj, global::System.Guid value) => obj.UOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockLevelReference, global::System.Guid>
                {
                    // BaseUOMId is the last entry, at position 6. Positions 0 through 6 give seven
                    // members, which matches the count 7 passed when the argument state is
                    // created.
                    Position = 6,
                    Name = "BaseUOMId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
                    PropertyType = Guid,
                    Getter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj) => obj.BaseUOMId,
                    Setter = static (ref global::Shared.Common.ValueObjects.StockLevelReference obj, global::System.Guid value) => obj.BaseUOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("BaseUOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes how a StockLevelReference is created. Values are collected in a
        /// SmallArgumentState wrapping a seven-element tuple, and ParameterizedConstructor then
        /// turns that filled state into a new instance.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_StockLevelReference()
        {
            // The tuple's element types run Guid, Guid?, Guid, Guid?, Guid?, Guid, Guid, mirroring
            // property positions 0 to 6. ArgumentStateConstructor starts from a default tuple,
            // with count 7 and mask 127ul. 127 is 2^7 − 1, binary 1111111, so each of positions 0
            // through 6 has its own bit, and all seven parameter shapes set IsRequired.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.ValueObjects.StockLevelReference, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid ProductId, global::System.Guid? ProductPackagingId, global::System.Guid LocationId, global::System.Guid? HandlingUnitId, global::System.Guid? LotId, global::System.Guid UOMId, global::System.Guid BaseUOMId)>>()
            {
                // ParametersFactory is a method group, so parameter shapes are built only when
                // requested. ParameterizedConstructor copies Arg0 to Arg6 into properties of the
                // same positions. MethodBaseFactory asks for a constructor with an empty parameter
                // list, which is the one that expression calls.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>)StockLevelReference,
                ParametersFactory = __CreateConstructorParameters_StockLevelReference,
                ArgumentStateConstructor = static () => new(default, 7, 127ul),
                ParameterizedConstructor = static (scoped ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid ProductId, global::System.Guid? ProductPackagingId, global::System.Guid LocationId, global::System.Guid? HandlingUnitId, global::System.Guid? LotId, global::System.Guid UOMId, global::System.Guid BaseUOMId)> state) => new global::Shared.Common.ValueObjects.StockLevelReference() { ProductId = state.Arg0, ProductPackagingId = state.Arg1, LocationId = state.Arg2, HandlingUnitId = state.Arg3, LotId = state.Arg4, UOMId = state.Arg5, BaseUOMId = state.Arg6 },
                MethodBaseFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, [], null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Builds the constructor's parameter shapes. Each reads and writes one slot of the
        /// argument state rather than a real constructor argument, which is why every Kind is
        /// MemberInitializer.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_StockLevelReference()
        {
            // Each ReflectionInfoFactory returns a PropertyInfo rather than a ParameterInfo,
            // because values reach the object through property initializers. The lookups use the
            // same flags and type filters as the property shapes.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid ProductId, global::System.Guid? ProductPackagingId, global::System.Guid LocationId, global::System.Guid? HandlingUnitId, global::System.Guid? LotId, global::System.Guid UOMId, global::System.Guid BaseUOMId)>, global::System.Guid>
                {
                    // ProductId maps to state.Arg0. It is required and non-nullable. The setter
                    // takes the state by ref, so the value lands in the state the constructor
                    // reads later, not in a copy.
                    Position = 0,
                    Name = "ProductId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), [], null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid ProductId, global::System.Guid? ProductPackagingId, global::System.Guid LocationId, global::System.Guid? HandlingUnitId, global::System.Guid? LotId, global::System.Guid UOMId, global::System.Guid BaseUOMId)>, global::System.Guid?>
                {
                    // ProductPackagingId maps to state.Arg1. It is marked required, which
                    // corresponds to its bit in the 127 mask, but it has no IsNonNullable, so a
                    // null value is allowed for it.
                    Position = 1,
                    Name = "ProductPackagingId",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg1,
                    Setter = static (ref state, value) => state.Arg1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("ProductPackagingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), [], null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid ProductId, global::System.Guid? ProductPackagingId, global::System.Guid LocationId, global::System.Guid? HandlingUnitId, global::System.Guid? LotId, global::System.Guid UOMId, global::System.Guid BaseUOMId)>, global::System.Guid>
                {
                    // LocationId maps to state.Arg2. It is required and non-nullable, matching the
                    // Guid property at position 2.
                    Position = 2,
                    Name = "LocationId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg2,
                    Setter = static (ref state, value) => state.Arg2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("LocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), [], null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid ProductId, global::System.Guid? ProductPackagingId, global::System.Guid LocationId, global::System.Guid? HandlingUnitId, global::System.Guid? LotId, global::System.Guid UOMId, global::System.Guid BaseUOMId)>, global::System.Guid?>
                {
                    // HandlingUnitId maps to state.Arg3. It is required but may be null, and its
                    // ParameterType is the Nullable_Guid shape.
                    Position = 3,
                    Name = "HandlingUnitId",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg3,
                    Setter = static (ref state, value) => state.Arg3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("HandlingUnitId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), [], null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid ProductId, global::System.Guid? ProductPackagingId, global::System.Guid LocationId, global::System.Guid? HandlingUnitId, global::System.Guid? LotId, global::System.Guid UOMId, global::System.Guid BaseUOMId)>, global::System.Guid?>
                {
                    // LotId maps to state.Arg4. As with the other Guid? parameters, it is required
                    // but carries no non-null flag.
                    Position = 4,
                    Name = "LotId",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg4,
                    Setter = static (ref state, value) => state.Arg4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("LotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), [], null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid ProductId, global::System.Guid? ProductPackagingId, global::System.Guid LocationId, global::System.Guid? HandlingUnitId, global::System.Guid? LotId, global::System.Guid UOMId, global::System.Guid BaseUOMId)>, global::System.Guid>
                {
                    // UOMId maps to state.Arg5. It is required and non-nullable, and it is copied
                    // into UOMId by the object initializer in ParameterizedConstructor.
                    Position = 5,
                    Name = "UOMId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg5,
                    Setter = static (ref state, value) => state.Arg5 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), [], null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid ProductId, global::System.Guid? ProductPackagingId, global::System.Guid LocationId, global::System.Guid? HandlingUnitId, global::System.Guid? LotId, global::System.Guid UOMId, global::System.Guid BaseUOMId)>, global::System.Guid>
                {
                    // BaseUOMId maps to state.Arg6, the last slot. It is required and
                    // non-nullable. Adding another member would need an Arg7 slot, a count of 8
                    // and a widened mask.
                    Position = 6,
                    Name = "BaseUOMId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg6,
                    Setter = static (ref state, value) => state.Arg6 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevelReference).GetProperty("BaseUOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), [], null),
                },
            };
        }

        /// <summary>
        /// Returns the cached StockMovement shape when one exists. Otherwise it hands a newly built
        /// shape to __Init_Singleton, which stores it in the __StockMovement field.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.StockMovement> StockMovement => 
            __StockMovement ?? 
            __Init_Singleton(ref __StockMovement, __Create_StockMovement());

        /// <summary>
        /// Creates the StockMovement object shape. It builds only the outer shape object; its
        /// properties and constructor come later through the factories.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.ValueObjects.StockMovement> __Create_StockMovement()
        {
            // PropertiesFactory and ConstructorFactory are method groups, so
            // __CreateProperties_StockMovement and __CreateConstructor_StockMovement run only when
            // the shape requests its members, not while this object is being built.
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.ValueObjects.StockMovement>
            {
                PropertiesFactory = __CreateProperties_StockMovement,
                ConstructorFactory = __CreateConstructor_StockMovement,
            };

            // Links the shape to this provider instance before it is returned, so any caller that
            // receives the shape finds the provider already attached.
            typeShape.Provider = this;
            // The shape is returned uncached. Caching happens only in the StockMovement property,
            // so calling this method directly yields a separate instance each time.
            return typeShape;
        }
}
}
#pragma warning restore
