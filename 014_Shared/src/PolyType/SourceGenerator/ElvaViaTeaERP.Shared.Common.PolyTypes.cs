/*
 * Describes to PolyType how to build an OfflineShipmentStatus and how to read its status code
 * enum, as one part of a partial shape provider class. The parameter method lays out thirteen
 * member-initializer parameters, each bound by Position to one slot of a thirteen-item tuple held
 * in a SmallArgumentState, so values can be staged slot by slot through static Getter and Setter
 * delegates. The first seven parameters are looked up on OfflineShipmentStatus and the last six on
 * BaseDbEntity. The OfflineShipmentStatusCode property hands out one cached enum shape, built on
 * first read from an int-backed enum description and a name-to-value table.
 */
namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns a fresh array on every call, ordered so that array index, Position and tuple
        /// slot line up: entry k has Position k and reads and writes Item(k+1), so Position 6,
        /// Color, uses Item7. The tuple's element types follow the same order as the entries,
        /// because each Getter and Setter is typed against one fixed slot. Inserting a parameter in
        /// the middle therefore means renumbering every later Position and Item and widening the
        /// tuple type in every entry. All entries use ParameterKind.MemberInitializer, so they
        /// stand for property assignments rather than constructor arguments.
        /// </summary>
        private IParameterShape[] __CreateConstructorParameters_OfflineShipmentStatus()
            => new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::Shared.Common.Enums.OfflineShipmentStatusCode>
                {
                    // Code is the only enum-typed parameter. Its ParameterType reads the
                    // OfflineShipmentStatusCode property below, so building this array also
                    // creates the enum shape the first time it is needed. Unlike the optional
                    // entries further down, it records no DefaultValue. The Getter and Setter take
                    // the state by ref, so the Setter's assignment lands in the argument state the
                    // caller holds, not in a copy.
                    Position = 0,
                    Name = "Code",
                    ParameterType = OfflineShipmentStatusCode,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = new global::PolyType.Abstractions.Getter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::Shared.Common.Enums.OfflineShipmentStatusCode>(static (ref context) => context.Arguments.Item1),
                    Setter = new global::PolyType.Abstractions.Setter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::Shared.Common.Enums.OfflineShipmentStatusCode>(static (ref context, val) => context.Arguments.Item1 = val),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.OfflineShipmentStatus).GetProperty("Code", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.OfflineShipmentStatusCode), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>
                {
                    // IsRequired and IsNonNullable are both true, yet a DefaultValue of
                    // default(string), which is null, is still recorded. The null-forgiving ! in
                    // the Getter and Setter only silences nullable warnings at compile time and
                    // adds no runtime check. A null written through the Setter is therefore stored
                    // in Item2 and returned by the Getter unchanged.
                    Position = 1,
                    Name = "Description",
                    ParameterType = String,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = new global::PolyType.Abstractions.Getter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>(static (ref context) => context.Arguments.Item2!),
                    Setter = new global::PolyType.Abstractions.Setter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>(static (ref context, val) => context.Arguments.Item2 = val!),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.OfflineShipmentStatus).GetProperty("Description", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>
                {
                    // This is the first of four consecutive bool parameters, in slots Item3
                    // through Item6. Because they share one type, swapping two Item numbers among
                    // them would still compile and would silently cross their values. Only the
                    // Position-to-Item pairing keeps IsInitial in Item3, so renumber these entries
                    // together.
                    Position = 2,
                    Name = "IsInitial",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = new global::PolyType.Abstractions.Getter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>(static (ref context) => context.Arguments.Item3),
                    Setter = new global::PolyType.Abstractions.Setter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>(static (ref context, val) => context.Arguments.Item3 = val),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.OfflineShipmentStatus).GetProperty("IsInitial", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>
                {
                    // ReflectionInfoFactory is a lambda, so the GetProperty lookup runs only when
                    // something asks for the reflection info, not when this array is built. The
                    // lookup matches a non-indexed instance property named IsFinal with exact type
                    // bool, public or not, searching OfflineShipmentStatus and its bases.
                    // Type.GetProperty returns null rather than throwing when nothing matches, so
                    // a renamed property shows up as a null property info.
                    Position = 3,
                    Name = "IsFinal",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = new global::PolyType.Abstractions.Getter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>(static (ref context) => context.Arguments.Item4),
                    Setter = new global::PolyType.Abstractions.Setter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>(static (ref context, val) => context.Arguments.Item4 = val),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.OfflineShipmentStatus).GetProperty("IsFinal", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>
                {
                    // Position 4 maps to Item5. The lambdas are static, so they cannot capture
                    // anything; each value travels only through the ref context argument and never
                    // through a closure. IsPublic is true here, as it is on every entry in this
                    // array.
                    Position = 4,
                    Name = "AllowEdit",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = new global::PolyType.Abstractions.Getter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>(static (ref context) => context.Arguments.Item5),
                    Setter = new global::PolyType.Abstractions.Setter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>(static (ref context, val) => context.Arguments.Item5 = val),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.OfflineShipmentStatus).GetProperty("AllowEdit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>
                {
                    // This is the last of the required parameters. Positions 0 through 6 have
                    // IsRequired true and Positions 7 through 12 have it false, so the required
                    // block forms an unbroken prefix of the tuple. An entry added among them
                    // should keep that split or state its own IsRequired explicitly. Position 5
                    // reads and writes Item6.
                    Position = 5,
                    Name = "CanBeCanceled",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = new global::PolyType.Abstractions.Getter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>(static (ref context) => context.Arguments.Item6),
                    Setter = new global::PolyType.Abstractions.Setter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>(static (ref context, val) => context.Arguments.Item6 = val),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.OfflineShipmentStatus).GetProperty("CanBeCanceled", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>
                {
                    // Follows the same pattern as Description: a required, non-nullable string
                    // held in Item7 whose recorded DefaultValue is still null, with the !
                    // operators giving no runtime null check. This is the last parameter whose
                    // reflection lookup targets OfflineShipmentStatus. From the next entry on, the
                    // lookups search BaseDbEntity.
                    Position = 6,
                    Name = "Color",
                    ParameterType = String,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = new global::PolyType.Abstractions.Getter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>(static (ref context) => context.Arguments.Item7!),
                    Setter = new global::PolyType.Abstractions.Setter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, string>(static (ref context, val) => context.Arguments.Item7 = val!),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.OfflineShipmentStatus).GetProperty("Color", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>
                {
                    // This is the first of the six optional parameters and the first whose
                    // reflection lookup runs against BaseDbEntity, where a property Id of type
                    // Guid? is searched. IsNonNullable is false because the parameter type is
                    // Nullable<Guid>, so null is an allowed value. Its DefaultValue,
                    // default(Guid?), is null rather than any Guid value.
                    Position = 7,
                    Name = "Id",
                    ParameterType = Nullable_Guid,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    DefaultValue = default(global::System.Nullable<global::System.Guid>),
                    Getter = new global::PolyType.Abstractions.Getter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>(static (ref context) => context.Arguments.Item8),
                    Setter = new global::PolyType.Abstractions.Setter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>(static (ref context, val) => context.Arguments.Item8 = val),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>
                {
                    // Shares the type Guid? with Id and UpdatedByUserId. As with the bool block,
                    // the compiler will not catch two of these three Item numbers being swapped,
                    // so Position 8 must stay on Item9.
                    Position = 8,
                    Name = "CreatedByUserId",
                    ParameterType = Nullable_Guid,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    DefaultValue = default(global::System.Nullable<global::System.Guid>),
                    Getter = new global::PolyType.Abstractions.Getter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>(static (ref context) => context.Arguments.Item9),
                    Setter = new global::PolyType.Abstractions.Setter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>(static (ref context, val) => context.Arguments.Item9 = val),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>
                {
                    // Position 9 sits on Item10 and is optional and nullable, with a null default.
                    // The ReflectionInfoFactory passes typeof(Guid?) as the required property
                    // type, so the lookup matches only a property declared as Nullable<Guid>, not
                    // one declared as plain Guid.
                    Position = 9,
                    Name = "UpdatedByUserId",
                    ParameterType = Nullable_Guid,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    DefaultValue = default(global::System.Nullable<global::System.Guid>),
                    Getter = new global::PolyType.Abstractions.Getter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>(static (ref context) => context.Arguments.Item10),
                    Setter = new global::PolyType.Abstractions.Setter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.Nullable<global::System.Guid>>(static (ref context, val) => context.Arguments.Item10 = val),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.DateTime>
                {
                    // Optional but non-nullable: DateTime is a value type, so IsNonNullable is
                    // true even though IsRequired is false. The recorded DefaultValue
                    // default(DateTime) equals DateTime.MinValue, not the current time. Anything
                    // that falls back to this default gets that minimum value.
                    Position = 10,
                    Name = "CreatedAt",
                    ParameterType = DateTime,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = false,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.DateTime),
                    Getter = new global::PolyType.Abstractions.Getter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.DateTime>(static (ref context) => context.Arguments.Item11),
                    Setter = new global::PolyType.Abstractions.Setter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.DateTime>(static (ref context, val) => context.Arguments.Item11 = val),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.DateTime>
                {
                    // Mirrors CreatedAt in slot Item12. The two DateTime entries sit side by side
                    // with the same type, so their Position and Item numbers need the same care as
                    // the bool and Guid? runs when entries are reordered.
                    Position = 11,
                    Name = "UpdatedAt",
                    ParameterType = DateTime,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = false,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.DateTime),
                    Getter = new global::PolyType.Abstractions.Getter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.DateTime>(static (ref context) => context.Arguments.Item12),
                    Setter = new global::PolyType.Abstractions.Setter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, global::System.DateTime>(static (ref context, val) => context.Arguments.Item12 = val),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>
                {
                    // The final entry, Position 12 on Item13, which is the last element of the
                    // thirteen-item tuple. Adding a parameter after it means extending the tuple
                    // type in the generic arguments of every entry, not only the new one. It is
                    // optional, and its default(bool) is false.
                    Position = 12,
                    Name = "IsDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = false,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(bool),
                    Getter = new global::PolyType.Abstractions.Getter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>(static (ref context) => context.Arguments.Item13),
                    Setter = new global::PolyType.Abstractions.Setter<SmallArgumentState<(global::Shared.Common.Enums.OfflineShipmentStatusCode, string, bool, bool, bool, bool, string, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::System.DateTime, bool)>, bool>(static (ref context, val) => context.Arguments.Item13 = val),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                },
            };
        /// <summary>
        /// Returns the cached field when it is non-null. Otherwise it builds a new enum shape and
        /// passes it, with a ref to the field, to __Init_Singleton, whose result is returned. The
        /// shape is constructed before __Init_Singleton is called, so every read that finds the
        /// field null builds one. Later reads return the stored instance directly, which keeps
        /// repeated lookups cheap.
        /// </summary>
        public ITypeShape<global::Shared.Common.Enums.OfflineShipmentStatusCode> OfflineShipmentStatusCode { get => __OfflineShipmentStatusCode ?? __Init_Singleton(ref __OfflineShipmentStatusCode, __Create_OfflineShipmentStatusCode()); }
        /// <summary>
        /// Builds a SourceGenEnumTypeShape whose two type arguments fix the enum and int as its
        /// underlying numeric type. Provider = this ties the shape back to this provider, so shapes
        /// it reaches resolve through the same instance. Members comes from the static table below,
        /// computed once for each shape built here.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Enums.OfflineShipmentStatusCode> __Create_OfflineShipmentStatusCode()
            => new SourceGenEnumTypeShape<global::Shared.Common.Enums.OfflineShipmentStatusCode, int>
            {
                // UnderlyingTypeFactory is a lambda, so the Int32 shape is fetched only when the
                // underlying type is asked for, not while this enum shape is constructed. The
                // shape it returns describes the same int named in the SourceGenEnumTypeShape type
                // arguments above.
                UnderlyingTypeFactory = () => Int32,
                Provider = this,
                Members = __CreateMemberDictionary_OfflineShipmentStatusCode(),
            };
        /// <summary>
        /// Builds a new name-to-value dictionary on each call and returns it typed as read-only.
        /// The keys are member names and the values their underlying ints. This table is the enum
        /// shape's own record of the members, so a renamed or renumbered enum member needs the same
        /// change here. For example, looking up "Open" yields 2.
        /// </summary>
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_OfflineShipmentStatusCode()
            => new global::System.Collections.Generic.Dictionary<string, int>
            {
                // The initializer uses indexer assignment rather than Add, so a repeated key would
                // silently overwrite the earlier value instead of throwing. The entries are listed
                // by name with values 0, 1 and 2, and each name maps to exactly one of those
                // values.
                ["Canceled"] = 0,
                ["Finished"] = 1,
                ["Open"] = 2,
            };
    }
}
