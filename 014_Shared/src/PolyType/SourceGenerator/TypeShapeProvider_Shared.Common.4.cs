/*
 * Describes two entity types to the PolyType shape library: a lazily built object shape for
 * TerminalScreen, and the property list and parameterless constructor used for
 * TerminalQuickLocation. The TerminalScreen accessor builds a SourceGenObjectTypeShape once and
 * keeps it in a backing field. That shape holds factory delegates instead of finished lists, so
 * its properties and constructor are built only when the factories are invoked. Each property
 * descriptor pairs static getter and setter lambdas with a reflection lookup that runs only on
 * demand. Property type shapes come from shared accessors on this provider, such as Nullable_Guid,
 * Int32, DateTime and Boolean.
 */
#nullable enable annotations
#nullable disable warnings

#pragma warning disable CS1591
#pragma warning disable CA1506

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns the cached shape when the backing field is non-null. Otherwise
        /// __Create_TerminalScreen runs first, because it is an argument, and its result is handed
        /// with a reference to the field to __Init_Singleton, whose return value becomes the
        /// result.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalScreen> TerminalScreen => __TerminalScreen ?? __Init_Singleton(ref __TerminalScreen, __Create_TerminalScreen());
        /// <summary>
        /// Builds a fresh shape on each call, so callers should go through the TerminalScreen
        /// accessor to get the cached instance.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.TerminalScreen> __Create_TerminalScreen()
        {
            // Only the two factories are set here, so creating this shape does not also create the
            // shapes of TerminalScreen's members.
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.TerminalScreen>
            {
                // Method groups are stored as delegates. __CreateProperties_TerminalScreen and
                // __CreateConstructor_TerminalScreen are not called at this point.
                PropertiesFactory = __CreateProperties_TerminalScreen,
                ConstructorFactory = __CreateConstructor_TerminalScreen,
            };

            // Provider is assigned after the object initializer but before the shape is returned,
            // so whoever receives the shape can reach this provider through it.
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// Returns ten descriptors with consecutive Position values from 0 to 9. Positions 0 to 3
        /// look up their reflection member on TerminalQuickLocation. Positions 4 to 9 look it up on
        /// BaseDbEntity, where Id, the audit fields and IsDeleted are resolved.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TerminalQuickLocation()
        {
            // A collection expression builds a new array on every call, so descriptors are not
            // shared between calls.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalQuickLocation, global::System.Nullable<global::System.Guid>>
                {
                    // Every descriptor in this array follows the same pattern. DeclaringType uses
                    // an "as" cast, so it is null if the TerminalQuickLocation shape is not an
                    // IObjectTypeShape of this type. The setter takes the instance by ref, and
                    // MemberInfoFactory resolves the PropertyInfo only when invoked. That lookup
                    // includes non-public members, requires the exact property type, and passes
                    // empty index types so only a non-indexed property matches.
                    Position = 0,
                    Name = "TerminalId",
                    DeclaringType = TerminalQuickLocation as global::PolyType.IObjectTypeShape<global::Shared.Common.Entities.TerminalQuickLocation>,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.TerminalId,
                    Setter = static (ref obj, value) => obj.TerminalId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalQuickLocation).GetProperty("TerminalId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalQuickLocation, global::System.Nullable<global::System.Guid>>
                {
                    // Same layout as TerminalId. The property type shape is the same shared
                    // Nullable_Guid shape, so no separate shape is built for each Guid? property.
                    Position = 1,
                    Name = "LocationId",
                    DeclaringType = TerminalQuickLocation as global::PolyType.IObjectTypeShape<global::Shared.Common.Entities.TerminalQuickLocation>,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.LocationId,
                    Setter = static (ref obj, value) => obj.LocationId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalQuickLocation).GetProperty("LocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalQuickLocation, global::System.Int32>
                {
                    // This is the first descriptor with IsGetterNonNullable and
                    // IsSetterNonNullable. They are set only on the value-type properties
                    // SortOrder, CreatedAt, UpdatedAt and IsDeleted, and left unset on the Guid?
                    // and Location? properties.
                    Position = 2,
                    Name = "SortOrder",
                    DeclaringType = TerminalQuickLocation as global::PolyType.IObjectTypeShape<global::Shared.Common.Entities.TerminalQuickLocation>,
                    PropertyType = this.Int32,
                    Getter = static obj => obj.SortOrder,
                    Setter = static (ref obj, value) => obj.SortOrder = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalQuickLocation).GetProperty("SortOrder", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalQuickLocation, global::Shared.Common.Entities.Location?>
                {
                    // The generic argument carries the nullable annotation Location?, but the
                    // reflection lookup uses typeof(Location), because typeof cannot express a
                    // nullable reference annotation. The non-nullable flags are left unset here as
                    // well.
                    Position = 3,
                    Name = "Location",
                    DeclaringType = TerminalQuickLocation as global::PolyType.IObjectTypeShape<global::Shared.Common.Entities.TerminalQuickLocation>,
                    PropertyType = this.Location,
                    Getter = static obj => obj.Location,
                    Setter = static (ref obj, value) => obj.Location = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalQuickLocation).GetProperty("Location", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalQuickLocation, global::System.Nullable<global::System.Guid>>
                {
                    // The getter and setter are called on TerminalQuickLocation, while the
                    // PropertyInfo is searched on BaseDbEntity. A maintainer who moves Id off that
                    // base type must change this lookup too, or MemberInfoFactory will return
                    // null.
                    Position = 4,
                    Name = "Id",
                    DeclaringType = TerminalQuickLocation as global::PolyType.IObjectTypeShape<global::Shared.Common.Entities.TerminalQuickLocation>,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalQuickLocation, global::System.Nullable<global::System.Guid>>
                {
                    // Like Id, this descriptor and UpdatedByUserId below resolve their members on
                    // BaseDbEntity with the Guid? type, so a change to either property's type
                    // there must match typeof(Nullable<Guid>) here.
                    Position = 5,
                    Name = "CreatedByUserId",
                    DeclaringType = TerminalQuickLocation as global::PolyType.IObjectTypeShape<global::Shared.Common.Entities.TerminalQuickLocation>,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalQuickLocation, global::System.Nullable<global::System.Guid>>
                {
                    Position = 6,
                    Name = "UpdatedByUserId",
                    DeclaringType = TerminalQuickLocation as global::PolyType.IObjectTypeShape<global::Shared.Common.Entities.TerminalQuickLocation>,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalQuickLocation, global::System.DateTime>
                {
                    // The CreatedAt and UpdatedAt descriptors share the DateTime shape and are
                    // both marked non-nullable, because DateTime is a value type with no null
                    // state.
                    Position = 7,
                    Name = "CreatedAt",
                    DeclaringType = TerminalQuickLocation as global::PolyType.IObjectTypeShape<global::Shared.Common.Entities.TerminalQuickLocation>,
                    PropertyType = this.DateTime,
                    Getter = static obj => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalQuickLocation, global::System.DateTime>
                {
                    Position = 8,
                    Name = "UpdatedAt",
                    DeclaringType = TerminalQuickLocation as global::PolyType.IObjectTypeShape<global::Shared.Common.Entities.TerminalQuickLocation>,
                    PropertyType = this.DateTime,
                    Getter = static obj => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.TerminalQuickLocation, global::System.Boolean>
                {
                    // IsDeleted is the last entry, at Position 9. A new property added after it
                    // should take Position 10 to keep the sequence unbroken.
                    Position = 9,
                    Name = "IsDeleted",
                    DeclaringType = TerminalQuickLocation as global::PolyType.IObjectTypeShape<global::Shared.Common.Entities.TerminalQuickLocation>,
                    PropertyType = this.Boolean,
                    Getter = static obj => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }

        /// <summary>
        /// Describes construction of TerminalQuickLocation through its parameterless constructor
        /// only. No parameter shapes are listed.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TerminalQuickLocation()
        {
            // EmptyArgumentState as the argument-state type marks a constructor with no arguments
            // to collect, which matches DefaultConstructor below.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.TerminalQuickLocation, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // DefaultConstructor calls new TerminalQuickLocation() directly, without
                // reflection. MethodBaseFactory looks up the same parameterless constructor by
                // EmptyTypes, and only when invoked. IsPublic is set to true for this constructor.
                DeclaringType = TerminalQuickLocation as global::PolyType.IObjectTypeShape<global::Shared.Common.Entities.TerminalQuickLocation>,
                DefaultConstructor = static () => new global::Shared.Common.Entities.TerminalQuickLocation(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.TerminalQuickLocation).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

    }
}
