/*
 * Describes two entity types to the PolyType library as object shapes: UserRole through ten
 * property shapes plus a parameterless constructor shape, and Vehicle through a lazily created
 * object shape. Each property shape pairs a position and name with static getter and setter
 * delegates, so values can be read and written without reflection. Reflection runs only when a
 * MemberInfoFactory or MethodBaseFactory is invoked. Every shape points back to its declaring
 * object shape, and this provider's Guid, DateTime, Boolean, Nullable_Guid, User and Role members
 * supply the property types. The members here belong to a partial provider class whose other
 * members supply those shared shapes.
 */
#nullable enable

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new array on every call, listing UserId, RoleId, User, Role and then the six
        /// BaseDbEntity members in Position order 0 to 9. DeclaringType casts the UserRole shape to
        /// IObjectTypeShape&lt;UserRole&gt;, so that member must return an object shape or the cast
        /// throws InvalidCastException.
        /// </summary>
        private global::System.Collections.Generic.IEnumerable<global::PolyType.Abstractions.IPropertyShape> __CreateProperties_UserRole() => new global::PolyType.Abstractions.IPropertyShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UserRole, global::System.Guid>()
            {
                // Positions run without gaps from 0 here to 9 for IsDeleted, matching array order;
                // a property inserted in the middle shifts every later Position by one. The
                // MemberInfoFactory below passes both the property type and Type.EmptyTypes, so it
                // matches only a non-indexed UserId of exactly Guid, and GetProperty returns null
                // if none exists.
                Position = 0,
                Name = "UserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UserRole>)UserRole,
                PropertyType = Guid,
                Getter = static obj => obj.UserId,
                Setter = static (ref obj, value) => obj.UserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.UserRole).GetProperty("UserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UserRole, global::System.Guid>()
            {
                // RoleId mirrors UserId: a non-nullable Guid declared on UserRole itself, with
                // public getter and setter.
                Position = 1,
                Name = "RoleId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UserRole>)UserRole,
                PropertyType = Guid,
                Getter = static obj => obj.RoleId,
                Setter = static (ref obj, value) => obj.RoleId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.UserRole).GetProperty("RoleId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UserRole, global::Shared.Common.Entities.User>()
            {
                // User is a reference-typed navigation property, and unlike the Guid entries
                // neither IsGetterNonNullable nor IsSetterNonNullable is set. Its PropertyType is
                // this provider's User shape, so the UserRole shape and the User shape refer to
                // each other.
                Position = 2,
                Name = "User",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UserRole>)UserRole,
                PropertyType = User,
                Getter = static obj => obj.User,
                Setter = static (ref obj, value) => obj.User = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.UserRole).GetProperty("User", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.User), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UserRole, global::Shared.Common.Entities.Role>()
            {
                // Role follows the same pattern as User: a reference-typed member declared on
                // UserRole whose nullability flags are left unset and whose type shape comes from
                // the provider's Role member.
                Position = 3,
                Name = "Role",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UserRole>)UserRole,
                PropertyType = Role,
                Getter = static obj => obj.Role,
                Setter = static (ref obj, value) => obj.Role = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.UserRole).GetProperty("Role", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Role), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UserRole, global::System.Nullable<global::System.Guid>>()
            {
                // From here on, the MemberInfoFactory looks the property up on BaseDbEntity rather
                // than on UserRole, because these members are inherited. The getter and setter
                // still go through a UserRole instance. Id is Nullable<Guid>, so no non-nullable
                // flags are set.
                Position = 4,
                Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UserRole>)UserRole,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UserRole, global::System.Nullable<global::System.Guid>>()
            {
                // CreatedByUserId shares the Nullable_Guid shape with Id and UpdatedByUserId, and
                // like them it leaves both nullability flags unset.
                Position = 5,
                Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UserRole>)UserRole,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UserRole, global::System.Nullable<global::System.Guid>>()
            {
                // UpdatedByUserId is the last nullable Guid entry and is likewise resolved on
                // BaseDbEntity for its MemberInfo.
                Position = 6,
                Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UserRole>)UserRole,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UserRole, global::System.DateTime>()
            {
                // CreatedAt is a DateTime value type, so both nullability flags are set, just as
                // for the plain Guid members at positions 0 and 1.
                Position = 7,
                Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UserRole>)UserRole,
                PropertyType = DateTime,
                Getter = static obj => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UserRole, global::System.DateTime>()
            {
                // UpdatedAt has the same shape and flags as CreatedAt and differs only in Name,
                // Position and the member its delegates access.
                Position = 8,
                Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UserRole>)UserRole,
                PropertyType = DateTime,
                Getter = static obj => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.UserRole, global::System.Boolean>()
            {
                // IsDeleted closes the list at Position 9. Its Boolean shape and non-nullable
                // flags follow the same value-type rule as CreatedAt.
                Position = 9,
                Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UserRole>)UserRole,
                PropertyType = Boolean,
                Getter = static obj => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };
        /// <summary>
        /// Describes construction of UserRole as a parameterless call. EmptyArgumentState means no
        /// constructor arguments are collected, so after DefaultConstructor creates the object, its
        /// properties can only be filled through the setters above.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_UserRole() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.UserRole, global::PolyType.SourceGenModel.EmptyArgumentState>()
        {
            // The same cast as in the property shapes ties this constructor shape to the UserRole
            // object shape.
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.UserRole>)UserRole,
            DefaultConstructor = static () => new global::Shared.Common.Entities.UserRole(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.UserRole).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };

        /// <summary>
        /// Returns the cached shape when __Vehicle is set. Otherwise __Create_Vehicle() runs before
        /// __Init_Singleton is even called, so two threads reading at the same moment can each
        /// build a shape, and __Init_Singleton decides which one lands in __Vehicle.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.Vehicle> Vehicle => __Vehicle ?? __Init_Singleton<ITypeShape<global::Shared.Common.Entities.Vehicle>>(ref __Vehicle, __Create_Vehicle());

        /// <summary>
        /// Creates the Vehicle object shape without building any of its members yet.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.Vehicle> __Create_Vehicle()
        {
            // The shape type holds only factories here, so creating it is cheap and cannot recurse
            // into other shapes.
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Vehicle>()
            {
                // Passing method groups rather than calling them defers creation of property and
                // constructor shapes until they are requested. This matters because those shapes
                // read the Vehicle member for DeclaringType; building them now, while __Vehicle is
                // still null, would call __Create_Vehicle again.
                PropertiesFactory = __CreateProperties_Vehicle,
                ConstructorFactory = __CreateConstructor_Vehicle,
            };

            // The Provider is assigned after the initializer, pointing the shape back to this
            // instance so that shapes it reaches later are resolved through the same provider.
            result.Provider = this;
            // Returns the shape without caching it; storing it in __Vehicle is left to the Vehicle
            // property through __Init_Singleton.
            return result;
        }
    }
}
