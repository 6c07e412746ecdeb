using System;
using PolyType;
using PolyType.Abstractions;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpecLevel()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "PackSpecId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)PackSpecLevel,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecLevel)obj).PackSpecId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecLevel)obj).PackSpecId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecLevel).GetProperty("PackSpecId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, int>
                {
                    Position = 1,
                    Name = "LevelNumber",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)PackSpecLevel,
                    PropertyType = Int32,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecLevel)obj).LevelNumber,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecLevel)obj).LevelNumber = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecLevel).GetProperty("LevelNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::Shared.Common.Entities.PackSpec>
                {
                    Position = 2,
                    Name = "PackSpec",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)PackSpecLevel,
                    PropertyType = PackSpec,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecLevel)obj).PackSpec,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecLevel)obj).PackSpec = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecLevel).GetProperty("PackSpec", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.PackSpec), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial>>
                {
                    Position = 3,
                    Name = "PackSpecMaterials",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)PackSpecLevel,
                    PropertyType = List_PackSpecMaterial,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.PackSpecLevel)obj).PackSpecMaterials,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.PackSpecLevel)obj).PackSpecMaterials = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecLevel).GetProperty("PackSpecMaterials", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecMaterial>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)PackSpecLevel,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)PackSpecLevel,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.Nullable<global::System.Guid>>
                {
                    Position = 6,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)PackSpecLevel,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.DateTime>
                {
                    Position = 7,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)PackSpecLevel,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, global::System.DateTime>
                {
                    Position = 8,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)PackSpecLevel,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecLevel, bool>
                {
                    Position = 9,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)PackSpecLevel,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.BaseDbEntity)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpecLevel()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackSpecLevel, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>)PackSpecLevel,
                DefaultConstructor = static () => new global::Shared.Common.Entities.PackSpecLevel(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.PackSpecLevel).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public ITypeShape<global::Shared.Common.Entities.PackSpecMaterial> PackSpecMaterial
        {
            get => this.__PackSpecMaterial ?? this.__Init_Singleton(ref this.__PackSpecMaterial, this.__Create_PackSpecMaterial());
        }

        private ITypeShape<global::Shared.Common.Entities.PackSpecMaterial> __Create_PackSpecMaterial()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackSpecMaterial>
            {
                PropertiesFactory = __CreateProperties_PackSpecMaterial,
                ConstructorFactory = __CreateConstructor_PackSpecMaterial,
                Provider = this,
            };
        }
    }
}
