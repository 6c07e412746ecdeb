#pragma warning disable
#nullable enable annotations
#nullable restore warnings
#pragma warning restore

namespace PolyType.SourceGenerator
{
  internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
  {
    public global::PolyType.ITypeShape<global::Shared.Common.Entities.CustomerAddress> CustomerAddress => __CustomerAddress ?? __Init_Singleton(ref __CustomerAddress, __Create_CustomerAddress());
    private global::PolyType.ITypeShape<global::Shared.Common.Entities.CustomerAddress> __Create_CustomerAddress()
    {
      var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.CustomerAddress>
      {
        PropertiesFactory = __CreateProperties_CustomerAddress,
        ConstructorFactory = __CreateConstructor_CustomerAddress,
      };
      objectShape.Provider = this;
      return objectShape;
    }

    #region Constructor shape factories
    private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Customer()
    {
      return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Customer, global::PolyType.SourceGenModel.EmptyArgumentState>
      {
        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
        DefaultConstructor = static () => new global::Shared.Common.Entities.Customer(),
        MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
        IsPublic = true,
      };
    }
    #endregion
    #region Property shape factories
    private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_Customer()
    {
      return new global::PolyType.Abstractions.IPropertyShape[]
      {
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, string>
        {
          Position = 0,
          Name = "Code",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = String,
          Getter = __GetCode ?? (__GetCode = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_get_Code)),
          Setter = __SetCode ?? (__SetCode = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_set_Code)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, string>
        {
          Position = 1,
          Name = "VatNumber",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = String,
          Getter = __GetVatNumber ?? (__GetVatNumber = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_get_VatNumber)),
          Setter = __SetVatNumber ?? (__SetVatNumber = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_set_VatNumber)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("VatNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, string>
        {
          Position = 2,
          Name = "Name",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = String,
          Getter = __GetName ?? (__GetName = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_get_Name)),
          Setter = __SetName ?? (__SetName = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_set_Name)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.Guid?>
        {
          Position = 3,
          Name = "CountryId",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = Nullable_Guid,
          Getter = __GetCountryId ?? (__GetCountryId = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, global::System.Guid?>(t_Shared_Common.Shared_Common_Entities_Customer_get_CountryId)),
          Setter = __SetCountryId ?? (__SetCountryId = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, global::System.Guid?>(t_Shared_Common.Shared_Common_Entities_Customer_set_CountryId)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("CountryId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, string>
        {
          Position = 4,
          Name = "Phone",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = String,
          Getter = __GetPhone ?? (__GetPhone = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_get_Phone)),
          Setter = __SetPhone ?? (__SetPhone = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_set_Phone)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("Phone", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, string>
        {
          Position = 5,
          Name = "Mobile",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = String,
          Getter = __GetMobile ?? (__GetMobile = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_get_Mobile)),
          Setter = __SetMobile ?? (__SetMobile = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_set_Mobile)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("Mobile", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, string>
        {
          Position = 6,
          Name = "Email",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = String,
          Getter = __GetEmail ?? (__GetEmail = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_get_Email)),
          Setter = __SetEmail ?? (__SetEmail = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_set_Email)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("Email", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, string>
        {
          Position = 7,
          Name = "CAE",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = String,
          Getter = __GetCAE ?? (__GetCAE = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_get_CAE)),
          Setter = __SetCAE ?? (__SetCAE = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_set_CAE)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("CAE", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, string>
        {
          Position = 8,
          Name = "Gln",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = String,
          Getter = __GetGln ?? (__GetGln = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_get_Gln)),
          Setter = __SetGln ?? (__SetGln = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, string>(t_Shared_Common.Shared_Common_Entities_Customer_set_Gln)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("Gln", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, bool>
        {
          Position = 9,
          Name = "IsActive",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = Boolean,
          Getter = __GetIsActive ?? (__GetIsActive = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, bool>(t_Shared_Common.Shared_Common_Entities_Customer_get_IsActive)),
          Setter = __SetIsActive ?? (__SetIsActive = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, bool>(t_Shared_Common.Shared_Common_Entities_Customer_set_IsActive)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::Shared.Common.Entities.Country>
        {
          Position = 10,
          Name = "Country",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = Country,
          Getter = __GetCountry ?? (__GetCountry = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, global::Shared.Common.Entities.Country>(t_Shared_Common.Shared_Common_Entities_Customer_get_Country)),
          Setter = __SetCountry ?? (__SetCountry = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, global::Shared.Common.Entities.Country>(t_Shared_Common.Shared_Common_Entities_Customer_set_Country)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("Country", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Country), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>>
        {
          Position = 11,
          Name = "CustomerAddresses",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = List_CustomerAddress,
          Getter = __GetCustomerAddresses ?? (__GetCustomerAddresses = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>>(t_Shared_Common.Shared_Common_Entities_Customer_get_CustomerAddresses)),
          Setter = __SetCustomerAddresses ?? (__SetCustomerAddresses = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>>(t_Shared_Common.Shared_Common_Entities_Customer_set_CustomerAddresses)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Customer).GetProperty("CustomerAddresses", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.Guid?>
        {
          Position = 12,
          Name = "Id",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = Nullable_Guid,
          Getter = __GetId ?? (__GetId = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, global::System.Guid?>(t_Shared_Common.Shared_Common_Entities_Customer_get_Id__1)),
          Setter = __SetId ?? (__SetId = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, global::System.Guid?>(t_Shared_Common.Shared_Common_Entities_Customer_set_Id__1)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.Guid?>
        {
          Position = 13,
          Name = "CreatedByUserId",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = Nullable_Guid,
          Getter = __GetCreatedByUserId ?? (__GetCreatedByUserId = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, global::System.Guid?>(t_Shared_Common.Shared_Common_Entities_Customer_get_CreatedByUserId)),
          Setter = __SetCreatedByUserId ?? (__SetCreatedByUserId = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, global::System.Guid?>(t_Shared_Common.Shared_Common_Entities_Customer_set_CreatedByUserId)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.Guid?>
        {
          Position = 14,
          Name = "UpdatedByUserId",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = Nullable_Guid,
          Getter = __GetUpdatedByUserId ?? (__GetUpdatedByUserId = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, global::System.Guid?>(t_Shared_Common.Shared_Common_Entities_Customer_get_UpdatedByUserId)),
          Setter = __SetUpdatedByUserId ?? (__SetUpdatedByUserId = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, global::System.Guid?>(t_Shared_Common.Shared_Common_Entities_Customer_set_UpdatedByUserId)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.DateTime>
        {
          Position = 15,
          Name = "CreatedAt",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = DateTime,
          Getter = __GetCreatedAt ?? (__GetCreatedAt = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, global::System.DateTime>(t_Shared_Common.Shared_Common_Entities_Customer_get_CreatedAt)),
          Setter = __SetCreatedAt ?? (__SetCreatedAt = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, global::System.DateTime>(t_Shared_Common.Shared_Common_Entities_Customer_set_CreatedAt)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, global::System.DateTime>
        {
          Position = 16,
          Name = "UpdatedAt",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = DateTime,
          Getter = __GetUpdatedAt ?? (__GetUpdatedAt = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, global::System.DateTime>(t_Shared_Common.Shared_Common_Entities_Customer_get_UpdatedAt)),
          Setter = __SetUpdatedAt ?? (__SetUpdatedAt = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, global::System.DateTime>(t_Shared_Common.Shared_Common_Entities_Customer_set_UpdatedAt)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.Customer, bool>
        {
          Position = 17,
          Name = "IsDeleted",
          DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Customer>)Customer,
          PropertyType = Boolean,
          Getter = __GetIsDeleted ?? (__GetIsDeleted = new global::PolyType.Abstractions.Getter<global::Shared.Common.Entities.Customer, bool>(t_Shared_Common.Shared_Common_Entities_Customer_get_IsDeleted)),
          Setter = __SetIsDeleted ?? (__SetIsDeleted = new global::PolyType.Abstractions.Setter<global::Shared.Common.Entities.Customer, bool>(t_Shared_Common.Shared_Common_Entities_Customer_set_IsDeleted)),
          MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
          IsGetterPublic = true,
          IsSetterPublic = true,
          IsGetterNonNullable = true,
          IsSetterNonNullable = true,
        },
      };
    }
    #endregion
  }
}
