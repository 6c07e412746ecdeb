#nullable enable

#pragma warning disable CS8765 // Type of parameter doesn't match overridden member. Nullability mismatch in input type (possibly due to nullability attributes).

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private PolyType.Abstractions.IPropertyShape[] __CreateProperties_CustomerAddress()
        {
            return new PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::System.Guid?>
                {
                    Position = 0,
                    Name = "CustomerId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref value) => value.CustomerId,
                    Setter = static (ref value, param) => value.CustomerId = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("CustomerId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::Shared.Common.Enums.CustomerAddressTypeCode>
                {
                    Position = 1,
                    Name = "CustomerAddressTypeCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = CustomerAddressTypeCode,
                    Getter = static (ref value) => value.CustomerAddressTypeCode,
                    Setter = static (ref value, param) => value.CustomerAddressTypeCode = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("CustomerAddressTypeCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.CustomerAddressTypeCode), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, string>
                {
                    Position = 2,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = String,
                    Getter = static (ref value) => value.Name,
                    Setter = static (ref value, param) => value.Name = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, string>
                {
                    Position = 3,
                    Name = "Address",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = String,
                    Getter = static (ref value) => value.Address,
                    Setter = static (ref value, param) => value.Address = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Address", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, string>
                {
                    Position = 4,
                    Name = "Address2",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = String,
                    Getter = static (ref value) => value.Address2,
                    Setter = static (ref value, param) => value.Address2 = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Address2", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, string>
                {
                    Position = 5,
                    Name = "City",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = String,
                    Getter = static (ref value) => value.City,
                    Setter = static (ref value, param) => value.City = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("City", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, string>
                {
                    Position = 6,
                    Name = "PostalCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = String,
                    Getter = static (ref value) => value.PostalCode,
                    Setter = static (ref value, param) => value.PostalCode = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("PostalCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::System.Guid?>
                {
                    Position = 7,
                    Name = "CountryId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref value) => value.CountryId,
                    Setter = static (ref value, param) => value.CountryId = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("CountryId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, string>
                {
                    Position = 8,
                    Name = "Gln",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = String,
                    Getter = static (ref value) => value.Gln,
                    Setter = static (ref value, param) => value.Gln = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Gln", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::Shared.Common.Entities.Customer?>
                {
                    Position = 9,
                    Name = "Customer",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = Customer,
                    Getter = static (ref value) => value.Customer,
                    Setter = static (ref value, param) => value.Customer = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Customer", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Customer), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::Shared.Common.Entities.Country?>
                {
                    Position = 10,
                    Name = "Country",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = Country,
                    Getter = static (ref value) => value.Country,
                    Setter = static (ref value, param) => value.Country = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetProperty("Country", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Country), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::System.Guid?>
                {
                    Position = 11,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref value) => value.Id,
                    Setter = static (ref value, param) => value.Id = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::System.Guid?>
                {
                    Position = 12,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref value) => value.CreatedByUserId,
                    Setter = static (ref value, param) => value.CreatedByUserId = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::System.Guid?>
                {
                    Position = 13,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref value) => value.UpdatedByUserId,
                    Setter = static (ref value, param) => value.UpdatedByUserId = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::System.DateTime>
                {
                    Position = 14,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = DateTime,
                    Getter = static (ref value) => value.CreatedAt,
                    Setter = static (ref value, param) => value.CreatedAt = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, global::System.DateTime>
                {
                    Position = 15,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = DateTime,
                    Getter = static (ref value) => value.UpdatedAt,
                    Setter = static (ref value, param) => value.UpdatedAt = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.CustomerAddress, bool>
                {
                    Position = 16,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                    PropertyType = Boolean,
                    Getter = static (ref value) => value.IsDeleted,
                    Setter = static (ref value, param) => value.IsDeleted = param,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private PolyType.Abstractions.IConstructorShape __CreateConstructor_CustomerAddress()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.CustomerAddress, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>)CustomerAddress,
                DefaultConstructor = static () => new global::Shared.Common.Entities.CustomerAddress(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.CustomerAddress).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Enums.CustomerAddressTypeCode> CustomerAddressTypeCode => __CustomerAddressTypeCode ?? __Init_Singleton<global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Enums.CustomerAddressTypeCode>>(ref __CustomerAddressTypeCode, __Create_CustomerAddressTypeCode());
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Enums.CustomerAddressTypeCode> __Create_CustomerAddressTypeCode()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Shared.Common.Enums.CustomerAddressTypeCode, int>
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_CustomerAddressTypeCode(),
            };

            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Enums.CustomerAddressTypeCode>)result).Provider = this;
            return result;
        }

        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_CustomerAddressTypeCode()
        {
            return new global::System.Collections.Generic.Dictionary<string, int>
            {
                ["Fiscal"] = 0, // 0x00000000
                ["Shipping"] = 1, // 0x00000001
            };
        }

        public global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Filters.CustomerFilter> CustomerFilter => __CustomerFilter ?? __Init_Singleton<global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Filters.CustomerFilter>>(ref __CustomerFilter, __Create_CustomerFilter());
        private global::PolyType.Abstractions.ITypeShape<global::Shared.Common.Filters.CustomerFilter> __Create_CustomerFilter()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Filters.CustomerFilter>
            {
                PropertiesFactory = __CreateProperties_CustomerFilter,
                ConstructorFactory = __CreateConstructor_CustomerFilter,
            };

            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Shared.Common.Filters.CustomerFilter>)result).Provider = this;
            return result;
        }
    }
}
#pragma warning restore CS8765
