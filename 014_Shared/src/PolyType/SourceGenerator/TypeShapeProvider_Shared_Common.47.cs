/*
 * Describes two entity shapes for a type shape provider: the constructor parameter list of
 * ProductionState, and an object shape for ProductLocationStockSetting that is created on first
 * use. Each ProductionState parameter is bound to one slot of a nine-element tuple carried in
 * SmallArgumentState. A consumer fills that tuple through the setters and reads it back through
 * the getters, and each Position equals the tuple item number minus one. Reflection metadata is
 * looked up only when a ReflectionInfoFactory is invoked. The ProductLocationStockSetting shape is
 * cached in a field, passes its property and constructor factories as delegates, and points back
 * to this provider.
 */
#pragma warning disable CS0618 // Suppress obsolete warnings.
#pragma warning disable CS9272 // Suppress warnings about handling nullable annotations.

namespace PolyType.SourceGenerator;

using System.Reflection;
using global::PolyType.Abstractions;
using global::PolyType.SourceGenModel;
using global::PolyType.Utilities;

internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
{
    /// <summary>
    /// Builds a new array on every call. Entry order matters because each entry's Position must
    /// equal its array index and its tuple slot; for example, Position 3 reads and writes Item4,
    /// the Id value.
    /// </summary>
    private IParameterShape[] __CreateConstructorParameters_ProductionState()
    {
        // The tuple type argument is repeated on every entry and must stay identical across all
        // nine, since every getter and setter takes the same ref state; changing one element type
        // means changing it in each entry.
        return
        [
            new SourceGenParameterShape<SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>()
            {
                // Code, Name and Color are member initializers marked required and non-nullable,
                // so a builder must supply a non-null string for each; their DefaultValue is the
                // type's default, null, not a usable fallback. The getter and setter work on the
                // state by reference, so a write lands in the caller's state rather than in a
                // copy.
                Position = 0,
                Name = "Code",
                ParameterType = String,
                Kind = ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::System.String),
                Getter = static (ref state) => state.Arguments.Item1,
                Setter = static (ref state, value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionState).GetProperty("Code", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default(global::System.Reflection.Binder), typeof(global::System.String), [], default),
            },
            new SourceGenParameterShape<SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>()
            {
                // Name follows the same pattern in slot Item2; the property lookup passes the
                // exact return type and an empty index parameter list, so only a non-indexed
                // String property named Name matches.
                Position = 1,
                Name = "Name",
                ParameterType = String,
                Kind = ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::System.String),
                Getter = static (ref state) => state.Arguments.Item2,
                Setter = static (ref state, value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionState).GetProperty("Name", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default(global::System.Reflection.Binder), typeof(global::System.String), [], default),
            },
            new SourceGenParameterShape<SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>()
            {
                // Color uses Item3 and, like the first two entries, is looked up on
                // ProductionState itself rather than on BaseDbEntity.
                Position = 2,
                Name = "Color",
                ParameterType = String,
                Kind = ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::System.String),
                Getter = static (ref state) => state.Arguments.Item3,
                Setter = static (ref state, value) => state.Arguments.Item3 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.ProductionState).GetProperty("Color", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default(global::System.Reflection.Binder), typeof(global::System.String), [], default),
            },
            new SourceGenParameterShape<SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>()
            {
                // From here on, the reflection lookup starts at BaseDbEntity. Id is a Nullable
                // Guid with neither IsRequired nor IsNonNullable set, so a builder may omit it and
                // a null value is accepted.
                Position = 3,
                Name = "Id",
                ParameterType = Nullable_Guid,
                Kind = ParameterKind.MemberInitializer,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Item4,
                Setter = static (ref state, value) => state.Arguments.Item4 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default(global::System.Reflection.Binder), typeof(global::System.Nullable<global::System.Guid>), [], default),
            },
            new SourceGenParameterShape<SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>()
            {
                // CreatedByUserId follows the Id pattern in slot Item5; being optional, it can be
                // absent from input without the shape demanding it.
                Position = 4,
                Name = "CreatedByUserId",
                ParameterType = Nullable_Guid,
                Kind = ParameterKind.MemberInitializer,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Item5,
                Setter = static (ref state, value) => state.Arguments.Item5 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default(global::System.Reflection.Binder), typeof(global::System.Nullable<global::System.Guid>), [], default),
            },
            new SourceGenParameterShape<SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>()
            {
                // UpdatedByUserId maps to Item6 and is optional in the same way, with its lookup
                // typed to Nullable Guid.
                Position = 5,
                Name = "UpdatedByUserId",
                ParameterType = Nullable_Guid,
                Kind = ParameterKind.MemberInitializer,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Item6,
                Setter = static (ref state, value) => state.Arguments.Item6 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default(global::System.Reflection.Binder), typeof(global::System.Nullable<global::System.Guid>), [], default),
            },
            new SourceGenParameterShape<SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.DateTime>()
            {
                // CreatedAt is a DateTime, so it is flagged non-nullable but not required, which
                // means input may leave it out.
                Position = 6,
                Name = "CreatedAt",
                ParameterType = DateTime,
                Kind = ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Item7,
                Setter = static (ref state, value) => state.Arguments.Item7 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default(global::System.Reflection.Binder), typeof(global::System.DateTime), [], default),
            },
            new SourceGenParameterShape<SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.DateTime>()
            {
                // UpdatedAt mirrors CreatedAt in slot Item8, with its reflection lookup typed to
                // System.DateTime.
                Position = 7,
                Name = "UpdatedAt",
                ParameterType = DateTime,
                Kind = ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Item8,
                Setter = static (ref state, value) => state.Arguments.Item8 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default(global::System.Reflection.Binder), typeof(global::System.DateTime), [], default),
            },
            new SourceGenParameterShape<SmallArgumentState<(string, string, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>()
            {
                // IsDeleted is the last slot, Item9; its lookup passes System.Boolean to match the
                // bool tuple element, and, like the other BaseDbEntity entries, it sets no
                // DefaultValue.
                Position = 8,
                Name = "IsDeleted",
                ParameterType = Boolean,
                Kind = ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Item9,
                Setter = static (ref state, value) => state.Arguments.Item9 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default(global::System.Reflection.Binder), typeof(global::System.Boolean), [], default),
            },
        ];
    }

    /// <summary>
    /// Because of the null-coalescing check, __Create_ProductLocationStockSetting runs only while
    /// the backing field is still null; once the field holds a shape, later reads return that shape
    /// without building another.
    /// </summary>
    public ITypeShape<global::Shared.Common.Entities.ProductLocationStockSetting> ProductLocationStockSetting => __ProductLocationStockSetting ?? __Init_Singleton(ref __ProductLocationStockSetting, __Create_ProductLocationStockSetting());
    /// <summary>
    /// Builds the shape without enumerating the entity's members here; instead, properties and the
    /// constructor are supplied as method groups for the shape to call.
    /// </summary>
    private ITypeShape<global::Shared.Common.Entities.ProductLocationStockSetting> __Create_ProductLocationStockSetting()
    {
        var result = new SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductLocationStockSetting>()
        {
            // Passing the factories rather than their results leaves building the member lists to
            // the shape instead of doing that work during creation.
            PropertiesFactory = __CreateProperties_ProductLocationStockSetting,
            ConstructorFactory = __CreateConstructor_ProductLocationStockSetting,
        };
        ((SourceGenTypeShape<global::Shared.Common.Entities.ProductLocationStockSetting>)result).Provider = this;
        // By this point, Provider has been assigned through the cast to the base
        // SourceGenTypeShape, so the caller receives a shape already linked to this provider.
        return result;
    }
}
