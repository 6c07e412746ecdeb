namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_Role()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, string>
                {
                    Position = 0,
                    Name = "Name",
                    DeclaringType = Role,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Role).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, bool>
                {
                    Position = 1,
                    Name = "IsActive",
                    DeclaringType = Role,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsActive,
                    Setter = static (ref obj, value) => obj.IsActive = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Role).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, bool>
                {
                    Position = 2,
                    Name = "IsSystemRole",
                    DeclaringType = Role,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsSystemRole,
                    Setter = static (ref obj, value) => obj.IsSystemRole = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Role).GetProperty("IsSystemRole", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, bool>
                {
                    Position = 3,
                    Name = "HasAllPermissions",
                    DeclaringType = Role,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.HasAllPermissions,
                    Setter = static (ref obj, value) => obj.HasAllPermissions = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Role).GetProperty("HasAllPermissions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, global::System.Collections.Generic.List<global::Shared.Common.Entities.UserRole>>
                {
                    Position = 4,
                    Name = "UserRoles",
                    DeclaringType = Role,
                    PropertyType = List_UserRole,
                    Getter = static (ref obj) => obj.UserRoles,
                    Setter = static (ref obj, value) => obj.UserRoles = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Role).GetProperty("UserRoles", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.UserRole>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, global::System.Collections.Generic.List<global::Shared.Common.Entities.RolePermission>>
                {
                    Position = 5,
                    Name = "RolePermissions",
                    DeclaringType = Role,
                    PropertyType = List_RolePermission,
                    Getter = static (ref obj) => obj.RolePermissions,
                    Setter = static (ref obj, value) => obj.RolePermissions = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Role).GetProperty("RolePermissions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.RolePermission>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, global::System.Collections.Generic.List<global::Shared.Common.ValueObjects.Permission>>
                {
                    Position = 6,
                    Name = "Permissions",
                    DeclaringType = Role,
                    PropertyType = List_Permission,
                    Getter = static (ref obj) => obj.Permissions,
                    AttributeFactory = __AttributeFactory_Role_Permissions,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Role).GetProperty("Permissions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.ValueObjects.Permission>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, int>
                {
                    Position = 7,
                    Name = "PermissionCount",
                    DeclaringType = Role,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.PermissionCount,
                    AttributeFactory = __AttributeFactory_Role_PermissionCount,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Role).GetProperty("PermissionCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, global::System.Collections.Generic.List<global::Shared.Common.Entities.User>>
                {
                    Position = 8,
                    Name = "Users",
                    DeclaringType = Role,
                    PropertyType = List_User,
                    Getter = static (ref obj) => obj.Users,
                    AttributeFactory = __AttributeFactory_Role_Users,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Role).GetProperty("Users", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.User>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, string>
                {
                    Position = 9,
                    Name = "UsersStr",
                    DeclaringType = Role,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.UsersStr,
                    AttributeFactory = __AttributeFactory_Role_UsersStr,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Role).GetProperty("UsersStr", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, global::System.Nullable<global::System.Guid>>
                {
                    Position = 10,
                    Name = "Id",
                    DeclaringType = Role,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, global::System.Nullable<global::System.Guid>>
                {
                    Position = 11,
                    Name = "CreatedByUserId",
                    DeclaringType = Role,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, global::System.Nullable<global::System.Guid>>
                {
                    Position = 12,
                    Name = "UpdatedByUserId",
                    DeclaringType = Role,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, global::System.DateTime>
                {
                    Position = 13,
                    Name = "CreatedAt",
                    DeclaringType = Role,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, global::System.DateTime>
                {
                    Position = 14,
                    Name = "UpdatedAt",
                    DeclaringType = Role,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Role, bool>
                {
                    Position = 15,
                    Name = "IsDeleted",
                    DeclaringType = Role,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Role_Permissions()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                }
            };
        }

        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Role_PermissionCount()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                }
            };
        }

        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Role_Users()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                }
            };
        }

        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Role_UsersStr()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                }
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Role()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Role, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = Role,
                DefaultConstructor = static () => new global::Shared.Common.Entities.Role(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Role).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public global::PolyType.ITypeShape<global::Shared.Common.Entities.RolePermission> RolePermission => __RolePermission ?? __Init_Singleton(ref __RolePermission, __Create_RolePermission());

        private global::PolyType.ITypeShape<global::Shared.Common.Entities.RolePermission> __Create_RolePermission()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.RolePermission>
            {
                PropertiesFactory = __CreateProperties_RolePermission,
                ConstructorFactory = __CreateConstructor_RolePermission,
                Provider = this,
            };
        }
    }
}
