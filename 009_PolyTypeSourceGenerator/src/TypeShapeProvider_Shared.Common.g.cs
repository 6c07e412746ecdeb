using PolyType;
using PolyType.Abstractions;

namespace PolyType.SourceGenerator;

internal sealed partial class TypeShapeProvider_QR : PolyType.SourceGenModel.SourceGenTypeShapeProvider
{
    private IPropertyShape[] __CreateProperties_PackSpecWarehouse()
    {
        return
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::System.Guid?>()
            {
                Position = 0,
                Name = "PackSpecId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                PropertyType = Nullable_Guid,
                Getter = static (ref o) => o.PackSpecId,
                Setter = static (ref o, value) => o.PackSpecId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecWarehouse).GetProperty("PackSpecId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::System.Guid?>()
            {
                Position = 1,
                Name = "LocationId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                PropertyType = Nullable_Guid,
                Getter = static (ref o) => o.LocationId,
                Setter = static (ref o, value) => o.LocationId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecWarehouse).GetProperty("LocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::Shared.Common.Entities.PackSpec>()
            {
                Position = 2,
                Name = "PackSpec",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                PropertyType = PackSpec,
                Getter = static (ref o) => o.PackSpec,
                Setter = static (ref o, value) => o.PackSpec = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecWarehouse).GetProperty("PackSpec", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.PackSpec), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::Shared.Common.Entities.Location>()
            {
                Position = 3,
                Name = "Location",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                PropertyType = Location,
                Getter = static (ref o) => o.Location,
                Setter = static (ref o, value) => o.Location = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecWarehouse).GetProperty("Location", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Location), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::System.Guid?>()
            {
                Position = 4,
                Name = "Id",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                PropertyType = Nullable_Guid,
                Getter = static (ref o) => o.Id,
                Setter = static (ref o, value) => o.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::System.Guid?>()
            {
                Position = 5,
                Name = "CreatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                PropertyType = Nullable_Guid,
                Getter = static (ref o) => o.CreatedByUserId,
                Setter = static (ref o, value) => o.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::System.Guid?>()
            {
                Position = 6,
                Name = "UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                PropertyType = Nullable_Guid,
                Getter = static (ref o) => o.UpdatedByUserId,
                Setter = static (ref o, value) => o.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::System.DateTime>()
            {
                Position = 7,
                Name = "CreatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                PropertyType = DateTime,
                Getter = static (ref o) => o.CreatedAt,
                Setter = static (ref o, value) => o.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, global::System.DateTime>()
            {
                Position = 8,
                Name = "UpdatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                PropertyType = DateTime,
                Getter = static (ref o) => o.UpdatedAt,
                Setter = static (ref o, value) => o.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecWarehouse, bool>()
            {
                Position = 9,
                Name = "IsDeleted",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                PropertyType = Boolean,
                Getter = static (ref o) => o.IsDeleted,
                Setter = static (ref o, value) => o.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];
    }
    private PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpecWarehouse()
    {
        return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackSpecWarehouse, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>)PackSpecWarehouse,
            DefaultConstructor = static () => new global::Shared.Common.Entities.PackSpecWarehouse(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.PackSpecWarehouse).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
    }
    public ITypeShape<global::Shared.Common.ValueObjects.Permission> Permission
    {
        get => __Permission ?? __Init_Singleton(ref __Permission, __Create_Permission());
    }

    private ITypeShape<global::Shared.Common.ValueObjects.Permission> __Create_Permission()
    {
        var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.ValueObjects.Permission>
        {
            PropertiesFactory = __CreateProperties_Permission,
            IsRecordType = true,
        };

        objectShape.Provider = this;
        return objectShape;
    }

    private IPropertyShape[] __CreateProperties_Permission()
    {
        return
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.Permission, string>()
            {
                Position = 0,
                Name = "Code",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.ValueObjects.Permission>)Permission,
                PropertyType = String,
                Getter = static (ref o) => o.Code,
                MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.Permission).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.Permission, global::Shared.Common.Enums.PermissionAreaCode>()
            {
                Position = 1,
                Name = "AreaCode",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.ValueObjects.Permission>)Permission,
                PropertyType = PermissionAreaCode,
                Getter = static (ref o) => o.AreaCode,
                MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.Permission).GetProperty("AreaCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PermissionAreaCode), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.Permission, string>()
            {
                Position = 2,
                Name = "Name",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.ValueObjects.Permission>)Permission,
                PropertyType = String,
                Getter = static (ref o) => o.Name,
                MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.Permission).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.Permission, string>()
            {
                Position = 3,
                Name = "Description",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.ValueObjects.Permission>)Permission,
                PropertyType = String,
                Getter = static (ref o) => o.Description,
                MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.Permission).GetProperty("Description", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.Permission, string>()
            {
                Position = 4,
                Name = "Action",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.ValueObjects.Permission>)Permission,
                PropertyType = String,
                Getter = static (ref o) => o.Action,
                MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.Permission).GetProperty("Action", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.Permission, int>()
            {
                Position = 5,
                Name = "SortOrder",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.ValueObjects.Permission>)Permission,
                PropertyType = Int32,
                Getter = static (ref o) => o.SortOrder,
                MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.Permission).GetProperty("SortOrder", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.Permission, global::Shared.Common.ValueObjects.PermissionArea>()
            {
                Position = 6,
                Name = "Area",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.ValueObjects.Permission>)Permission,
                PropertyType = PermissionArea,
                Getter = static (ref o) => o.Area,
                MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.Permission).GetProperty("Area", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.ValueObjects.PermissionArea), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        ];
    }
    public ITypeShape<global::Shared.Common.ValueObjects.PermissionArea> PermissionArea
    {
        get => __PermissionArea ?? __Init_Singleton(ref __PermissionArea, __Create_PermissionArea());
    }

    private ITypeShape<global::Shared.Common.ValueObjects.PermissionArea> __Create_PermissionArea()
    {
        var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.ValueObjects.PermissionArea>
        {
            PropertiesFactory = __CreateProperties_PermissionArea,
            IsRecordType = true,
        };

        objectShape.Provider = this;
        return objectShape;
    }

    private IPropertyShape[] __CreateProperties_PermissionArea()
    {
        return
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.PermissionArea, global::Shared.Common.Enums.PermissionAreaCode>()
            {
                Position = 0,
                Name = "Code",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.ValueObjects.PermissionArea>)PermissionArea,
                PropertyType = PermissionAreaCode,
                Getter = static (ref o) => o.Code,
                MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.PermissionArea).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.PermissionAreaCode), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.PermissionArea, string>()
            {
                Position = 1,
                Name = "Name",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.ValueObjects.PermissionArea>)PermissionArea,
                PropertyType = String,
                Getter = static (ref o) => o.Name,
                MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.PermissionArea).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        ];
    }
    public ITypeShape<global::Shared.Common.Enums.PermissionAreaCode> PermissionAreaCode
    {
        get => __PermissionAreaCode ?? __Init_Singleton(ref __PermissionAreaCode, __Create_PermissionAreaCode());
    }

    private ITypeShape<global::Shared.Common.Enums.PermissionAreaCode> __Create_PermissionAreaCode()
    {
        var enumShape = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.Enums.PermissionAreaCode, int>
        {
            UnderlyingTypeFactory = () => Int32,
            Members = __CreateMemberDictionary_PermissionAreaCode(),
        };

        enumShape.Provider = this;
        return enumShape;
    }

    private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_PermissionAreaCode()
    {
        return new global::System.Collections.Generic.Dictionary<string, int>
        {
            ["Access"] = 0,
            ["Collection"] = 4,
            ["Configuration"] = 3,
            ["Integrations"] = 12,
            ["Production"] = 8,
            ["Purchasing"] = 6,
            ["Reports"] = 11,
            ["Sales"] = 5,
            ["Security"] = 1,
            ["Shipping"] = 9,
            ["Stocks"] = 7,
            ["System"] = 2,
            ["Traceability"] = 10,
        };
    }
    public ITypeShape<global::Shared.Common.Entities.Product> Product
    {
        get => __Product ?? __Init_Singleton(ref __Product, __Create_Product());
    }

    private ITypeShape<global::Shared.Common.Entities.Product> __Create_Product()
    {
        var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.Product>
        {
            PropertiesFactory = __CreateProperties_Product,
            ConstructorFactory = __CreateConstructor_Product,
        };

        objectShape.Provider = this;
        return objectShape;
    }
}
