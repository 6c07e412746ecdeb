#nullable enable



namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackagingMaterialType()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, string>
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)this.PackagingMaterialType,
                    PropertyType = this.String,
                    Getter = static obj => obj.Code,
                    Setter = static (ref obj, value) => obj.Code = value,
                    MemberInfoFactory = static () => (global::System.Reflection.MemberInfo?)typeof(global::Shared.Common.Entities.PackagingMaterialType).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, string>
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)this.PackagingMaterialType,
                    PropertyType = this.String,
                    Getter = static obj => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value,
                    MemberInfoFactory = static () => (global::System.Reflection.MemberInfo?)typeof(global::Shared.Common.Entities.PackagingMaterialType).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, bool>
                {
                    Position = 2,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)this.PackagingMaterialType,
                    PropertyType = this.Boolean,
                    Getter = static obj => obj.IsActive,
                    Setter = static (ref obj, value) => obj.IsActive = value,
                    MemberInfoFactory = static () => (global::System.Reflection.MemberInfo?)typeof(global::Shared.Common.Entities.PackagingMaterialType).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, global::System.Guid?>
                {
                    Position = 3,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)this.PackagingMaterialType,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => (global::System.Reflection.MemberInfo?)typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, global::System.Guid?>
                {
                    Position = 4,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)this.PackagingMaterialType,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => (global::System.Reflection.MemberInfo?)typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, global::System.Guid?>
                {
                    Position = 5,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)this.PackagingMaterialType,
                    PropertyType = this.Nullable_Guid,
                    Getter = static obj => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => (global::System.Reflection.MemberInfo?)typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, global::System.DateTime>
                {
                    Position = 6,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)this.PackagingMaterialType,
                    PropertyType = this.DateTime,
                    Getter = static obj => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => (global::System.Reflection.MemberInfo?)typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, global::System.DateTime>
                {
                    Position = 7,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)this.PackagingMaterialType,
                    PropertyType = this.DateTime,
                    Getter = static obj => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => (global::System.Reflection.MemberInfo?)typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackagingMaterialType, bool>
                {
                    Position = 8,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)this.PackagingMaterialType,
                    PropertyType = this.Boolean,
                    Getter = static obj => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => (global::System.Reflection.MemberInfo?)typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackagingMaterialType()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackagingMaterialType, global::PolyType.SourceGenModel.EmptyArgumentState> 
            { 
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialType>)this.PackagingMaterialType, 
                DefaultConstructor = static () => new global::Shared.Common.Entities.PackagingMaterialType(), 
                MethodBaseFactory = static () => (global::System.Reflection.MethodBase?)typeof(global::Shared.Common.Entities.PackagingMaterialType).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null), 
                IsPublic = true,
            };
        }

        public global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpec> PackSpec => __PackSpec ?? this.__Init_Singleton(ref __PackSpec, this.__Create_PackSpec());
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpec> __Create_PackSpec()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackSpec>
            {
                Provider = this,
                PropertiesFactory = this.__CreateProperties_PackSpec,
                ConstructorFactory = this.__CreateConstructor_PackSpec,
            };
        }
    }
}
