/*
 * Supplies PolyType shape metadata for two value objects, as part of a shape provider class. A
 * public property hands out a lazily built object shape for StockLevelReference. The builder for
 * that shape wires in factories for its properties and constructor, then points the shape back at
 * this provider. A separate method lists the nine member-initializer parameters used to construct
 * StockLevel. Each parameter maps to one slot of a nine-item tuple held in a SmallArgumentState.
 * Parameter shapes read and write that tuple by reference, and each can resolve the matching
 * reflection property on StockLevel when asked.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>Gets the <see cref="ITypeShape{T}"/> for <c>Shared.Common.ValueObjects.StockLevelReference</c>.</summary>
        public ITypeShape<global::Shared.Common.ValueObjects.StockLevelReference> StockLevelReference
        {
            // When the backing field is set, its value is returned and nothing is built. Only when
            // the field is null is __Create_StockLevelReference called. Its result is then passed,
            // with a reference to the field, to __Init_Singleton, which supplies the returned
            // value. The create call runs before __Init_Singleton, so two threads that both see a
            // null field can each build a shape; which one is stored and returned is left to
            // __Init_Singleton.
            get => __StockLevelReference ?? __Init_Singleton(ref __StockLevelReference, __Create_StockLevelReference());
        }

        #region Type initialization methods

        /// <summary>
        /// Builds a new array and nine new parameter shapes on every call, and nothing here caches
        /// them. Array order follows Position, and the shape at Position n reads tuple item n+1.
        /// For example, Position 0 maps to Item1 and Position 8 maps to Item9.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_StockLevel()
        {
            // All nine entries share one argument-state type: a SmallArgumentState over a tuple of
            // the member types in Position order. This lets each Getter and Setter touch a single
            // typed tuple field. Reordering members means changing every ItemN reference and the
            // tuple type in all nine generic arguments together.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, global::System.Decimal, global::System.Decimal, global::System.Nullable<global::System.DateTime>)>, global::Shared.Common.Entities.Product>
                {
                    // Product is required and marked non-nullable, and uses Item1. DefaultValue is
                    // just default(Product). The ReflectionInfoFactory lambda is static and runs
                    // only when invoked. It looks up an instance property named Product of type
                    // Product with no index parameters, public or not.
                    Position = 0,
                    Name = "Product",
                    ParameterType = Product,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.Product),
                    Getter = static (ref argState) => argState.Arg0.Item1,
                    Setter = static (ref argState, value) => argState.Arg0.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, global::System.Decimal, global::System.Decimal, global::System.Nullable<global::System.DateTime>)>, global::Shared.Common.Entities.ProductPackaging>
                {
                    // ProductPackaging sits at Position 1 and uses Item2. Unlike Product, it is
                    // required but does not set IsNonNullable.
                    Position = 1,
                    Name = "ProductPackaging",
                    ParameterType = ProductPackaging,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.ProductPackaging),
                    Getter = static (ref argState) => argState.Arg0.Item2,
                    Setter = static (ref argState, value) => argState.Arg0.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("ProductPackaging", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.ProductPackaging), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, global::System.Decimal, global::System.Decimal, global::System.Nullable<global::System.DateTime>)>, global::Shared.Common.Entities.Location>
                {
                    // Location sits at Position 2 and uses Item3. Like Product, it is both
                    // required and marked non-nullable, and its reflection lookup matches on name
                    // and type Location.
                    Position = 2,
                    Name = "Location",
                    ParameterType = Location,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.Location),
                    Getter = static (ref argState) => argState.Arg0.Item3,
                    Setter = static (ref argState, value) => argState.Arg0.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Location", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, global::System.Decimal, global::System.Decimal, global::System.Nullable<global::System.DateTime>)>, global::Shared.Common.Entities.HandlingUnit>
                {
                    // HandlingUnit sits at Position 3 and uses Item4. It is required but leaves
                    // IsNonNullable unset, as ProductPackaging does.
                    Position = 3,
                    Name = "HandlingUnit",
                    ParameterType = HandlingUnit,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.HandlingUnit),
                    Getter = static (ref argState) => argState.Arg0.Item4,
                    Setter = static (ref argState, value) => argState.Arg0.Item4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("HandlingUnit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.HandlingUnit), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, global::System.Decimal, global::System.Decimal, global::System.Nullable<global::System.DateTime>)>, global::Shared.Common.Entities.Lot>
                {
                    // Lot sits at Position 4 and uses Item5. It is one of four members here that
                    // leave IsNonNullable unset, along with ProductPackaging, HandlingUnit and
                    // LastEnteredAt.
                    Position = 4,
                    Name = "Lot",
                    ParameterType = Lot,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.Lot),
                    Getter = static (ref argState) => argState.Arg0.Item5,
                    Setter = static (ref argState, value) => argState.Arg0.Item5 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Lot", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Lot), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, global::System.Decimal, global::System.Decimal, global::System.Nullable<global::System.DateTime>)>, global::Shared.Common.Entities.UOM>
                {
                    // UOM sits at Position 5 and uses Item6. It is required and non-nullable, and
                    // its ParameterType is taken from this provider's member named UOM.
                    Position = 5,
                    Name = "UOM",
                    ParameterType = UOM,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.UOM),
                    Getter = static (ref argState) => argState.Arg0.Item6,
                    Setter = static (ref argState, value) => argState.Arg0.Item6 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, global::System.Decimal, global::System.Decimal, global::System.Nullable<global::System.DateTime>)>, global::System.Decimal>
                {
                    // Quantity sits at Position 6 and uses Item7. Because argState is passed by
                    // ref, calling the setter with 12.5m stores 12.5m in the caller's
                    // argState.Arg0.Item7 rather than in a copy. Unlike the entity members, no
                    // DefaultValue is assigned. Its ParameterType is the same Decimal member that
                    // Available uses.
                    Position = 6,
                    Name = "Quantity",
                    ParameterType = Decimal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref argState) => argState.Arg0.Item7,
                    Setter = static (ref argState, value) => argState.Arg0.Item7 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, global::System.Decimal, global::System.Decimal, global::System.Nullable<global::System.DateTime>)>, global::System.Decimal>
                {
                    // Available sits at Position 7 and uses Item8. Quantity and Available share
                    // the Decimal type, so only Name, Position and tuple slot tell them apart.
                    // Swapping Item7 and Item8 here would exchange their values without any type
                    // error.
                    Position = 7,
                    Name = "Available",
                    ParameterType = Decimal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref argState) => argState.Arg0.Item8,
                    Setter = static (ref argState, value) => argState.Arg0.Item8 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("Available", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Product, global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.UOM, global::System.Decimal, global::System.Decimal, global::System.Nullable<global::System.DateTime>)>, global::System.Nullable<global::System.DateTime>>
                {
                    // LastEnteredAt sits at Position 8 and uses Item9, the last slot. It is
                    // required, but its type is Nullable<DateTime> and it does not set
                    // IsNonNullable. The reflection lookup therefore matches on the nullable
                    // DateTime type, not on DateTime.
                    Position = 8,
                    Name = "LastEnteredAt",
                    ParameterType = Nullable_DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsPublic = true,
                    Getter = static (ref argState) => argState.Arg0.Item9,
                    Setter = static (ref argState, value) => argState.Arg0.Item9 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockLevel).GetProperty("LastEnteredAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                },
            };
        }

        /// <summary>
        /// Creates a new StockLevelReference shape on each call. In this code, it runs only from
        /// the StockLevelReference getter while the cache field is null.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.ValueObjects.StockLevelReference> __Create_StockLevelReference()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.ValueObjects.StockLevelReference>
            {
                // These method groups are converted to delegates here rather than called. Property
                // and constructor shapes are therefore built only when the shape later invokes
                // these factories, not while this shape is being created.
                PropertiesFactory = __CreateProperties_StockLevelReference,
                ConstructorFactory = __CreateConstructor_StockLevelReference,
            };
            // Provider is set after the object initializer and before the return. As a result, the
            // shape passed on to __Init_Singleton already refers to the provider that created it.
            shape.Provider = this;
            return shape;
        }
        #endregion
    }
}
