namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggProducerSite()
        {
            return new global::PolyType.Abstractions.IPropertyShape[] 
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, string>
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = String,
                    Getter = static obj => obj.Code,
                    Setter = static (ref obj, value) => obj.Code = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggProducerSite).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, string>
                {
                    Position = 1,
                    Name = "AltCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = String,
                    Getter = static obj => obj.AltCode,
                    Setter = static (ref obj, value) => obj.AltCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggProducerSite).GetProperty("AltCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, global::Shared.Common.Enums.EggProducerTypeCode>
                {
                    Position = 2,
                    Name = "EggProducerTypeCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = EggProducerTypeCode,
                    Getter = static obj => obj.EggProducerTypeCode,
                    Setter = static (ref obj, value) => obj.EggProducerTypeCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggProducerSite).GetProperty("EggProducerTypeCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.EggProducerTypeCode), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = "EggProductionSystemId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.EggProductionSystemId,
                    Setter = static (ref obj, value) => obj.EggProductionSystemId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggProducerSite).GetProperty("EggProductionSystemId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "SupplierId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.SupplierId,
                    Setter = static (ref obj, value) => obj.SupplierId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggProducerSite).GetProperty("SupplierId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, bool>
                {
                    Position = 5,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = Boolean,
                    Getter = static obj => obj.IsActive,
                    Setter = static (ref obj, value) => obj.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggProducerSite).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, global::Shared.Common.Entities.EggProductionSystem>
                {
                    Position = 6,
                    Name = "EggProductionSystem",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = EggProductionSystem,
                    Getter = static obj => obj.EggProductionSystem,
                    Setter = static (ref obj, value) => obj.EggProductionSystem = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggProducerSite).GetProperty("EggProductionSystem", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggProductionSystem), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, global::Shared.Common.Entities.Supplier>
                {
                    Position = 7,
                    Name = "Supplier",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = Supplier,
                    Getter = static obj => obj.Supplier,
                    Setter = static (ref obj, value) => obj.Supplier = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggProducerSite).GetProperty("Supplier", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Supplier), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>>
                {
                    Position = 8,
                    Name = "Locations",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = List_Location,
                    Getter = static obj => obj.Locations,
                    Setter = static (ref obj, value) => obj.Locations = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggProducerSite).GetProperty("Locations", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, global::Shared.Common.ValueObjects.EggProducerType>
                {
                    Position = 9,
                    Name = "EggProducerType",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = EggProducerType,
                    Getter = static obj => obj.EggProducerType,
                    AttributeFactory = __AttributeFactory_EggProducerSite_EggProducerType,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggProducerSite).GetProperty("EggProducerType", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.ValueObjects.EggProducerType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = false,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = false,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, string>
                {
                    Position = 10,
                    Name = "LocationsStr",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = String,
                    Getter = static obj => obj.LocationsStr,
                    AttributeFactory = __AttributeFactory_EggProducerSite_LocationsStr,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggProducerSite).GetProperty("LocationsStr", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = false,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = false,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, global::System.Nullable<global::System.Guid>>
                {
                    Position = 11,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, global::System.Nullable<global::System.Guid>>
                {
                    Position = 12,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, global::System.Nullable<global::System.Guid>>
                {
                    Position = 13,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, global::System.DateTime>
                {
                    Position = 14,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = DateTime,
                    Getter = static obj => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, global::System.DateTime>
                {
                    Position = 15,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = DateTime,
                    Getter = static obj => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggProducerSite, bool>
                {
                    Position = 16,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                    PropertyType = Boolean,
                    Getter = static obj => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
    
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_EggProducerSite_EggProducerType()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                },
            };
        }
    
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_EggProducerSite_LocationsStr()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggProducerSite()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggProducerSite, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggProducerSite>)EggProducerSite,
                DefaultConstructor = static () => new global::Shared.Common.Entities.EggProducerSite(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.EggProducerSite).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        public global::PolyType.ITypeShape<global::Shared.Common.Filters.EggProducerSiteFilter> EggProducerSiteFilter
        {
            get => __EggProducerSiteFilter ?? __Init_Singleton(ref __EggProducerSiteFilter, __Create_EggProducerSiteFilter());
        }

        private global::PolyType.ITypeShape<global::Shared.Common.Filters.EggProducerSiteFilter> __Create_EggProducerSiteFilter()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Filters.EggProducerSiteFilter>
            {
                PropertiesFactory = __CreateProperties_EggProducerSiteFilter,
                ConstructorFactory = __CreateConstructor_EggProducerSiteFilter,
            };
    
            result.Provider = this;
            return result;
        }
    }
}
