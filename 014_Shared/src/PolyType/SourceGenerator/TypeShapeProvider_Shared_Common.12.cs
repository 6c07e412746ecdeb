/*
 * Describes the entity types `EggGraderProductMapping` and `EggGraderProductionSystemMapping` to
 * the PolyType shape model. It does this through one partial slice of
 * `TypeShapeProvider_Shared_Common`. A public property hands out one cached shape for
 * `EggGraderProductMapping`, built on first read from an object shape whose property and
 * constructor factories are stored as delegates. For `EggGraderProductionSystemMapping`, it builds
 * eleven property shapes and a parameterless constructor shape. Each property shape pairs a static
 * getter and setter lambda with a lazy reflection lookup of the matching `PropertyInfo`. Every
 * entry points back at the provider's own shape properties (`Nullable_Guid`, `String`, `DateTime`,
 * `Boolean`, `EggGrader`, `EggProductionSystem`) for its declaring type and property type, so all
 * shapes come from the same provider instance.
 */
using System.Reflection;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Reads the backing field first and returns it when it is not null. Otherwise a new shape
        /// is built by `__Create_EggGraderProductMapping` before `__Init_Singleton` is called with
        /// it. Because C# evaluates the argument first, a shape object is constructed every time
        /// the field is still null, even if `__Init_Singleton` then keeps a different instance in
        /// the field.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.EggGraderProductMapping> EggGraderProductMapping => __EggGraderProductMapping ?? __Init_Singleton(ref __EggGraderProductMapping, __Create_EggGraderProductMapping());
        /// <summary>
        /// Returns a fresh array of eleven property shapes on each call, with `Position` running 0
        /// to 10 in the same order as the array entries. A new property should take the next
        /// position and sit at the matching index, as every entry here does. The `DeclaringType` of
        /// each entry casts the `EggGraderProductionSystemMapping` shape to `IObjectTypeShape`, so
        /// that shape must be an object shape or the cast throws `InvalidCastException`.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGraderProductionSystemMapping() => [
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::System.Guid?>
            {
                // The getter casts the untyped instance to `EggGraderProductionSystemMapping` and
                // throws `InvalidCastException` for any other type. The setter writes through that
                // cast instance and never reassigns the `ref` variable itself. There are no
                // non-nullable flags here, matching the `Guid?` type, so null is a valid value in
                // both directions.
                Position = 0,
                Name = "EggGraderId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggGraderId,
                Setter = static (ref object obj, global::System.Guid? value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggGraderId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::System.Guid?>
            {
                // Same pattern as position 0 for a second nullable `Guid`. `MemberInfoFactory`
                // runs reflection only when invoked. It asks for an instance property named
                // `EggProductionSystemId` whose return type is exactly `Guid?` and which takes no
                // index parameters, so a mismatch in name or type makes `GetProperty` return null
                // rather than a different member.
                Position = 1,
                Name = "EggProductionSystemId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggProductionSystemId,
                Setter = static (ref object obj, global::System.Guid? value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggProductionSystemId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping).GetProperty("EggProductionSystemId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, string>
            {
                // The only string property in the list, and the only reference-typed one flagged
                // non-nullable for both getting and setting. It reuses the provider's shared
                // `String` shape as its property type, so the flags rather than the type carry the
                // non-null rule.
                Position = 2,
                Name = "EggGraderStringId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                PropertyType = String,
                Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggGraderStringId,
                Setter = static (ref object obj, string value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggGraderStringId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping).GetProperty("EggGraderStringId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::Shared.Common.Entities.EggGrader>
            {
                // A navigation-style property typed by the provider's own `EggGrader` shape, which
                // links this shape graph to another entity shape. The setter accepts `EggGrader?`
                // and neither non-nullable flag is set, so null is an allowed value. Reflection
                // matches on the non-nullable `typeof(EggGrader)`, since nullable reference
                // annotations do not change the runtime type.
                Position = 3,
                Name = "EggGrader",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                PropertyType = EggGrader,
                Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggGrader,
                Setter = static (ref object obj, global::Shared.Common.Entities.EggGrader? value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggGrader = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping).GetProperty("EggGrader", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.EggGrader), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::Shared.Common.Entities.EggProductionSystem>
            {
                // Mirrors position 3 for `EggProductionSystem`: nullable on both sides and typed
                // by the provider's `EggProductionSystem` shape. Reflection again uses the plain
                // runtime type of the property.
                Position = 4,
                Name = "EggProductionSystem",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                PropertyType = EggProductionSystem,
                Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggProductionSystem,
                Setter = static (ref object obj, global::Shared.Common.Entities.EggProductionSystem? value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).EggProductionSystem = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping).GetProperty("EggProductionSystem", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.EggProductionSystem), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::System.Guid?>
            {
                // From here through position 10, `MemberInfoFactory` looks the property up on
                // `BaseDbEntity` rather than on the mapping type. Meanwhile the getter and setter
                // still cast to `EggGraderProductionSystemMapping`. Reading the value therefore
                // needs only the mapping instance, while recovering the `PropertyInfo` depends on
                // `BaseDbEntity` declaring a matching `Id` of type `Guid?`.
                Position = 5,
                Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).Id,
                Setter = static (ref object obj, global::System.Guid? value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::System.Guid?>
            {
                // Nullable `Guid` like `Id`, resolved through `BaseDbEntity` by name and exact
                // `Guid?` return type. Both the getter and setter carry no non-null flags, so a
                // null creator id passes through unchanged.
                Position = 6,
                Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).CreatedByUserId,
                Setter = static (ref object obj, global::System.Guid? value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::System.Guid?>
            {
                // Identical in form to position 6 for the update-side user id. The two differ only
                // in name and position, so reordering them means swapping both the array entries
                // and their `Position` values.
                Position = 7,
                Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                PropertyType = Nullable_Guid,
                Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).UpdatedByUserId,
                Setter = static (ref object obj, global::System.Guid? value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::System.DateTime>
            {
                // `DateTime` is a value type, so both non-nullable flags are set. As a worked
                // case, `GetProperty("CreatedAt", …, typeof(DateTime), …)` finds the property only
                // while it stays a plain `DateTime`. If it were changed to `DateTime?`, the lookup
                // would return null and this entry's type arguments would no longer match.
                Position = 8,
                Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                PropertyType = DateTime,
                Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).CreatedAt,
                Setter = static (ref object obj, global::System.DateTime value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::System.DateTime>
            {
                // Same layout as `CreatedAt`, sharing the provider's `DateTime` shape. The getter
                // returns the stored value as is, with no time-zone conversion in this code.
                Position = 9,
                Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                PropertyType = DateTime,
                Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).UpdatedAt,
                Setter = static (ref object obj, global::System.DateTime value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, bool>
            {
                // The last entry, at index 10 of the array. The property is a `bool` and is
                // flagged non-nullable on both sides. The setter assigns the given value straight
                // to `IsDeleted` with no further checks here.
                Position = 10,
                Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                PropertyType = Boolean,
                Getter = static obj => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).IsDeleted,
                Setter = static (ref object obj, bool value) => ((global::Shared.Common.Entities.EggGraderProductionSystemMapping)obj).IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];
        /// <summary>
        /// Creates the constructor shape for `EggGraderProductionSystemMapping` using
        /// `EmptyArgumentState`, meaning construction takes no arguments. Instances are created
        /// through the default constructor, and property values are applied afterwards through the
        /// setters listed above.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGraderProductionSystemMapping() => new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping, PolyType.SourceGenModel.EmptyArgumentState>
        {
            // Uses the same cast to `IObjectTypeShape` as the property entries.
            // `MethodBaseFactory` asks reflection for an instance constructor with
            // `Type.EmptyTypes`, which matches only the parameterless constructor that
            // `DefaultConstructor` calls. `IsPublic` records that this constructor is public.
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
            DefaultConstructor = static () => new global::Shared.Common.Entities.EggGraderProductionSystemMapping(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
        /// <summary>
        /// Builds a new object shape on each call; the property at the top of this class caches the
        /// result. `Provider = this` ties the shape to this provider instance, so shapes it reaches
        /// through its factories resolve against the same provider.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.EggGraderProductMapping> __Create_EggGraderProductMapping() => new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.EggGraderProductMapping>
        {
            // Both factories are method groups converted to delegates, not calls. Property and
            // constructor shapes are therefore built only when the object shape invokes them, not
            // while this initializer runs.
            PropertiesFactory = __CreateProperties_EggGraderProductMapping,
            ConstructorFactory = __CreateConstructor_EggGraderProductMapping,
            Provider = this,
        };
    }
}
