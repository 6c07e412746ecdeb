namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides a <see cref="ITypeShape"/> model for types included in the 'Shared.Common' assembly.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private ITypeShape<global::Shared.Common.Enums.PackSpecMaterialType> __Create_PackSpecMaterialType()
        {
            var result = new PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.Enums.PackSpecMaterialType, int>
            {
                UnderlyingTypeFactory = () => this.Int32,
                Members = __CreateMemberDictionary_PackSpecMaterialType(),
            };

            result.Provider = this;

            return result;
        }
        
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_PackSpecMaterialType()
        {
            return new global::System.Collections.Generic.Dictionary<string, int>
            {
                ["Auxiliary"] = 1,
                ["Main"] = 0,
            };
        }
        /// <summary>
        /// Gets TypeShape for type <see cref="global::Shared.Common.Entities.PackSpecOperationType"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.PackSpecOperationType> PackSpecOperationType => __PackSpecOperationType ?? this.__Init_Singleton(ref __PackSpecOperationType, __Create_PackSpecOperationType());
        private ITypeShape<global::Shared.Common.Entities.PackSpecOperationType> __Create_PackSpecOperationType()
        {
            var result = new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackSpecOperationType>
            {
                PropertiesFactory = __CreateProperties_PackSpecOperationType,
                ConstructorFactory = __CreateConstructor_PackSpecOperationType,
            };

            result.Provider = this;

            return result;
        }

        private PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpecOperationType()
        {
            return
            [
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecOperationType, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "PackSpecId",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecOperationType>)this.PackSpecOperationType,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj) => obj.PackSpecId,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj, global::System.Nullable<global::System.Guid> value) => obj.PackSpecId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecOperationType).GetProperty("PackSpecId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecOperationType, global::Shared.Common.Enums.OperationTypeCode>
                {
                    Position = 1,
                    Name = "OperationTypeCode",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecOperationType>)this.PackSpecOperationType,
                    PropertyType = this.OperationTypeCode,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj) => obj.OperationTypeCode,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj, global::Shared.Common.Enums.OperationTypeCode value) => obj.OperationTypeCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecOperationType).GetProperty("OperationTypeCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.OperationTypeCode), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecOperationType, global::Shared.Common.Entities.PackSpec>
                {
                    Position = 2,
                    Name = "PackSpec",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecOperationType>)this.PackSpecOperationType,
                    PropertyType = this.PackSpec,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj) => obj.PackSpec,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj, global::Shared.Common.Entities.PackSpec value) => obj.PackSpec = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecOperationType).GetProperty("PackSpec", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.PackSpec), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecOperationType, global::Shared.Common.ValueObjects.OperationType>
                {
                    Position = 3,
                    Name = "OperationType",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecOperationType>)this.PackSpecOperationType,
                    PropertyType = this.OperationType,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj) => obj.OperationType,
                    AttributeFactory = __AttributeFactory_PackSpecOperationType_OperationType,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecOperationType).GetProperty("OperationType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.ValueObjects.OperationType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecOperationType, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "Id",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecOperationType>)this.PackSpecOperationType,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecOperationType, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = "CreatedByUserId",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecOperationType>)this.PackSpecOperationType,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecOperationType, global::System.Nullable<global::System.Guid>>
                {
                    Position = 6,
                    Name = "UpdatedByUserId",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecOperationType>)this.PackSpecOperationType,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecOperationType, global::System.DateTime>
                {
                    Position = 7,
                    Name = "CreatedAt",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecOperationType>)this.PackSpecOperationType,
                    PropertyType = this.DateTime,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecOperationType, global::System.DateTime>
                {
                    Position = 8,
                    Name = "UpdatedAt",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecOperationType>)this.PackSpecOperationType,
                    PropertyType = this.DateTime,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecOperationType, bool>
                {
                    Position = 9,
                    Name = "IsDeleted",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecOperationType>)this.PackSpecOperationType,
                    PropertyType = this.Boolean,
                    Getter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.PackSpecOperationType obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }

        private static PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_PackSpecOperationType_OperationType()
        {
            return
            [
                new()
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                }
            ];
        }
        
        private PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpecOperationType()
        {
            return new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackSpecOperationType, PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecOperationType>)this.PackSpecOperationType,
                DefaultConstructor = static () => new global::Shared.Common.Entities.PackSpecOperationType(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.PackSpecOperationType).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        /// <summary>
        /// Gets TypeShape for type <see cref="global::Shared.Common.Entities.PackSpecProduct"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.PackSpecProduct> PackSpecProduct => __PackSpecProduct ?? this.__Init_Singleton(ref __PackSpecProduct, __Create_PackSpecProduct());
        private ITypeShape<global::Shared.Common.Entities.PackSpecProduct> __Create_PackSpecProduct()
        {
            var result = new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>
            {
                PropertiesFactory = __CreateProperties_PackSpecProduct,
                ConstructorFactory = __CreateConstructor_PackSpecProduct,
            };

            result.Provider = this;

            return result;
        }
    }
}
