/*
 * Describes the shapes the type shape provider uses to build a Country and to expose Customer. For
 * Country, ten parameter descriptors each bind one member initializer to one slot of a shared
 * ten-field named tuple held in a SmallArgumentState. Each setter writes its tuple field and then
 * calls MarkArgumentSet with that same position, so the state records which slots were supplied.
 * Each descriptor carries a deferred reflection lookup rather than a resolved PropertyInfo. The
 * Customer shape is created on first access, cached in a field, and given this provider as its
 * owner.
 */
namespace PolyType.SourceGenerator
{
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>Creates an array of IParameterShape for the Country constructor.</summary>
        private IParameterShape[] __CreateConstructorParameters_Country()
        {
            // A new array and new descriptors are built on every call, and the array order matches
            // Position 0 through 9. Three numbers must agree for each entry: the Position, the
            // tuple field the getter and setter touch, and the index passed to MarkArgumentSet.
            // Adding or reordering a member means changing the tuple type in every entry and
            // renumbering all three values together, or the set-tracking will point at the wrong
            // slot.
            return new IParameterShape[]
            {
                new PolyType.SourceGenModel.SourceGenParameterShape<SmallArgumentState<(string Name, string Iso2, string Iso3, string IsoNum, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, string>()
                {
                    // Name is one of four string members, at positions 0 to 3, marked both
                    // IsRequired and IsNonNullable. DefaultValue is default(string), which is
                    // null, so no usable fallback exists. The setter stores the value, then marks
                    // slot 0. The reflection factory asks for a non-indexed instance property
                    // named "Name" of exact type string on Country, public or not. If no such
                    // property exists, Type.GetProperty returns null instead of throwing.
                    Position = 0,
                    Name = "Name",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = (static (ref c) => c.Arguments.Name),
                    Setter = (static (ref c, value) => { c.Arguments.Name = value; c.MarkArgumentSet(0); }),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.Country).GetProperty("Name", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<SmallArgumentState<(string Name, string Iso2, string Iso3, string IsoNum, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, string>()
                {
                    // Same pattern as Name, at slot 1. For example, assigning "FR" stores it in
                    // Arguments.Iso2 and then calls MarkArgumentSet(1).
                    Position = 1,
                    Name = "Iso2",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = (static (ref c) => c.Arguments.Iso2),
                    Setter = (static (ref c, value) => { c.Arguments.Iso2 = value; c.MarkArgumentSet(1); }),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.Country).GetProperty("Iso2", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<SmallArgumentState<(string Name, string Iso2, string Iso3, string IsoNum, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, string>()
                {
                    // Slot 2 uses the same required, non-nullable string pattern, and its setter
                    // marks index 2.
                    Position = 2,
                    Name = "Iso3",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = (static (ref c) => c.Arguments.Iso3),
                    Setter = (static (ref c, value) => { c.Arguments.Iso3 = value; c.MarkArgumentSet(2); }),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.Country).GetProperty("Iso3", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<SmallArgumentState<(string Name, string Iso2, string Iso3, string IsoNum, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, string>()
                {
                    // Slot 3 is the last of the required string members, and its setter marks
                    // index 3.
                    Position = 3,
                    Name = "IsoNum",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = (static (ref c) => c.Arguments.IsoNum),
                    Setter = (static (ref c, value) => { c.Arguments.IsoNum = value; c.MarkArgumentSet(3); }),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.Country).GetProperty("IsoNum", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<SmallArgumentState<(string Name, string Iso2, string Iso3, string IsoNum, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, Guid?>()
                {
                    // The Guid? members, at positions 4 to 6, set neither IsRequired nor
                    // IsNonNullable and declare no DefaultValue, unlike the strings above. Their
                    // reflection lookup runs on BaseDbEntity, not Country, so the property is
                    // found on that base type. The exact type passed is Guid?, so a property
                    // declared as plain Guid would not match and the lookup would return null.
                    Position = 4,
                    Name = "Id",
                    ParameterType = this.Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = (static (ref c) => c.Arguments.Id),
                    Setter = (static (ref c, value) => { c.Arguments.Id = value; c.MarkArgumentSet(4); }),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<SmallArgumentState<(string Name, string Iso2, string Iso3, string IsoNum, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, Guid?>()
                {
                    // Optional nullable Guid at slot 4's neighbour, position 5. The setter marks
                    // index 5, and the property is looked up on BaseDbEntity.
                    Position = 5,
                    Name = "CreatedByUserId",
                    ParameterType = this.Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = (static (ref c) => c.Arguments.CreatedByUserId),
                    Setter = (static (ref c, value) => { c.Arguments.CreatedByUserId = value; c.MarkArgumentSet(5); }),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<SmallArgumentState<(string Name, string Iso2, string Iso3, string IsoNum, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, Guid?>()
                {
                    // Optional nullable Guid at position 6, handled the same way as positions 4
                    // and 5, with its setter marking index 6.
                    Position = 6,
                    Name = "UpdatedByUserId",
                    ParameterType = this.Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = (static (ref c) => c.Arguments.UpdatedByUserId),
                    Setter = (static (ref c, value) => { c.Arguments.UpdatedByUserId = value; c.MarkArgumentSet(6); }),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<SmallArgumentState<(string Name, string Iso2, string Iso3, string IsoNum, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, DateTime>()
                {
                    // The DateTime members, at positions 7 and 8, are IsNonNullable but not
                    // IsRequired. An unset one keeps whatever the tuple slot held, which is
                    // default(DateTime) unless the state was seeded otherwise. The property is
                    // looked up on BaseDbEntity with exact type DateTime.
                    Position = 7,
                    Name = "CreatedAt",
                    ParameterType = this.DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = (static (ref c) => c.Arguments.CreatedAt),
                    Setter = (static (ref c, value) => { c.Arguments.CreatedAt = value; c.MarkArgumentSet(7); }),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<SmallArgumentState<(string Name, string Iso2, string Iso3, string IsoNum, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, DateTime>()
                {
                    // Same as CreatedAt, but the setter writes Arguments.UpdatedAt and marks slot
                    // 8.
                    Position = 8,
                    Name = "UpdatedAt",
                    ParameterType = this.DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = (static (ref c) => c.Arguments.UpdatedAt),
                    Setter = (static (ref c, value) => { c.Arguments.UpdatedAt = value; c.MarkArgumentSet(8); }),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<SmallArgumentState<(string Name, string Iso2, string Iso3, string IsoNum, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, bool>()
                {
                    // The last slot, position 9 out of ten, is a non-nullable but optional bool.
                    // The getter reads the tuple field even when the slot was never marked, so an
                    // unmarked value reads as false unless the state was seeded. The property is
                    // looked up on BaseDbEntity with type bool.
                    Position = 9,
                    Name = "IsDeleted",
                    ParameterType = this.Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = (static (ref c) => c.Arguments.IsDeleted),
                    Setter = (static (ref c, value) => { c.Arguments.IsDeleted = value; c.MarkArgumentSet(9); }),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                },
            };
        }

        /// <summary>Gets an <see cref="ITypeShape"/> for <see cref="global::Shared.Common.Entities.Customer"/>.</summary>
        public ITypeShape<global::Shared.Common.Entities.Customer> Customer => __Customer ?? __Init_Singleton(ref __Customer, __Create_Customer());
        /// <summary>
        /// The Customer property above returns the cached __Customer when it is non-null. Otherwise
        /// it calls this method and passes the new shape with a ref to the field into
        /// __Init_Singleton. The properties and constructor are given as method-group factories, so
        /// they are not built here; they are left to whoever invokes PropertiesFactory or
        /// ConstructorFactory. Provider is assigned after the initializer, so the shape is tied to
        /// this instance before it is returned.
        /// </summary>
        ITypeShape<global::Shared.Common.Entities.Customer> __Create_Customer()
        { var __result = new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Customer> { PropertiesFactory = __CreateProperties_Customer, ConstructorFactory = __CreateConstructor_Customer, }; __result.Provider = this; return __result; }

    }
}
