#nullable enable
#pragma warning disable
namespace PolyType.SourceGenerator
{
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Immutable;
    using System.Reflection;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a fresh array on each call; nothing here caches it. Position runs from 0 to 22
        /// and always equals the entry's index in the array, so inserting an entry means
        /// renumbering every entry after it to keep that match. Entries 0 to 16 look up their
        /// PropertyInfo on Carrier, while entries 17 to 22 look it up on BaseDbEntity.
        /// </summary>
        private IPropertyShape[] __CreateProperties_Carrier()
        {
            // The object initializers read Carrier, String, Nullable_Guid and the other shape
            // members while the array is being built, so calling this method evaluates all of
            // them. Every lambda is static, so none captures state and no closure is allocated for
            // any entry.
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, string>
                {
                    // Pattern shared by the string entries: Getter casts obj to Carrier and reads
                    // the property, so an object of another type throws InvalidCastException.
                    // Setter takes obj by ref but only assigns through the cast, which compiles
                    // only because Carrier is a reference type. The value! silences the nullable
                    // warning and nothing more, so a null passed in is still stored.
                    // MemberInfoFactory matches the name, the exact return type and
                    // Type.EmptyTypes, which rules out indexers, and GetProperty returns null if
                    // no property matches.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = Carrier,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).Code,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).Code = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("Code", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, Guid?>
                {
                    // CountryId is a Guid?, so both nullability flags are false and the setter
                    // needs no null-forgiving operator. Null stays a valid value through both
                    // getter and setter.
                    Position = 1,
                    Name = "CountryId",
                    DeclaringType = Carrier,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).CountryId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).CountryId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("CountryId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, string>
                {
                    // Same layout as Code. Setting both nullability flags to true declares
                    // VatNumber non-nullable in the shape, but no delegate here checks for null at
                    // run time.
                    Position = 2,
                    Name = "VatNumber",
                    DeclaringType = Carrier,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).VatNumber,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).VatNumber = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("VatNumber", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, string>
                {
                    // The literal "Name" appears twice in this entry, as the shape's Name and as
                    // the GetProperty argument. Renaming the property on Carrier means updating
                    // both strings, or MemberInfoFactory will return null while the cast-based
                    // delegates still compile against the new name.
                    Position = 3,
                    Name = "Name",
                    DeclaringType = Carrier,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).Name,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).Name = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("Name", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, global::Shared.Common.Enums.CarrierTypeCode>
                {
                    // CarrierTypeCode is an enum from Shared.Common.Enums, a value type that
                    // cannot hold null, so both flags are true and the setter takes value without
                    // the null-forgiving operator. Its shape is separate from the CarrierType
                    // value object at position 16.
                    Position = 4,
                    Name = "CarrierTypeCode",
                    DeclaringType = Carrier,
                    PropertyType = CarrierTypeCode,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).CarrierTypeCode,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).CarrierTypeCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("CarrierTypeCode", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.CarrierTypeCode), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, string>
                {
                    // Address and Address2 at position 6 carry identical flags and delegates. Each
                    // reads and writes only its own property, and neither turns null into an empty
                    // string or the reverse.
                    Position = 5,
                    Name = "Address",
                    DeclaringType = Carrier,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).Address,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).Address = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("Address", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, string>
                {
                    // Like Address, Address2 is flagged non-nullable for both getter and setter.
                    // Passing null to this setter still stores null, because value! suppresses
                    // only the compile-time warning.
                    Position = 6,
                    Name = "Address2",
                    DeclaringType = Carrier,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).Address2,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).Address2 = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("Address2", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, string>
                {
                    // City follows the shared string pattern. The GetProperty call asks for
                    // typeof(string), so a City property of any other type would not match and
                    // would make the factory return null.
                    Position = 7,
                    Name = "City",
                    DeclaringType = Carrier,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).City,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).City = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("City", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, string>
                {
                    // PostalCode is kept as a string, so any formatting or leading zeros pass
                    // through the getter and setter unchanged. No parsing or validation happens
                    // here.
                    Position = 8,
                    Name = "PostalCode",
                    DeclaringType = Carrier,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).PostalCode,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).PostalCode = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("PostalCode", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, Guid?>
                {
                    // AddressCountryId is a Guid? with both flags false, handled like CountryId.
                    // It is a separate shape from AddressCountry at position 15, and setting one
                    // through its shape leaves the other untouched.
                    Position = 9,
                    Name = "AddressCountryId",
                    DeclaringType = Carrier,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).AddressCountryId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).AddressCountryId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("AddressCountryId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, string>
                {
                    // Phone is held as a plain string with non-nullable flags. The setter assigns
                    // the incoming value directly, with no normalising or checking.
                    Position = 10,
                    Name = "Phone",
                    DeclaringType = Carrier,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).Phone,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).Phone = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("Phone", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, string>
                {
                    // Email is another non-nullable string entry. It shares the String
                    // property-type shape with every other string entry, so all of them point to
                    // one shape instance.
                    Position = 11,
                    Name = "Email",
                    DeclaringType = Carrier,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).Email,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).Email = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("Email", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, string>
                {
                    // The Gln name is used as it stands in both the shape Name and the reflection
                    // lookup. The entry otherwise follows the shared string pattern exactly.
                    Position = 12,
                    Name = "Gln",
                    DeclaringType = Carrier,
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).Gln,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).Gln = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("Gln", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, bool>
                {
                    // IsActive is a bool, a value type, so both flags are true and default(bool),
                    // false, is what an unset Carrier reports. It uses the same Boolean shape as
                    // IsDeleted at position 22.
                    Position = 13,
                    Name = "IsActive",
                    DeclaringType = Carrier,
                    PropertyType = Boolean,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).IsActive,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("IsActive", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, global::Shared.Common.Entities.Country>
                {
                    // Country has a reference-type value whose flags are false, so the shape
                    // reports it as nullable. The getter's ! only quiets the warning for a
                    // nullable-annotated return, and the setter assigns value without ! so null is
                    // accepted. Country and AddressCountry both use this provider's Country shape
                    // as their PropertyType.
                    Position = 14,
                    Name = "Country",
                    DeclaringType = Carrier,
                    PropertyType = Country,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).Country!,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).Country = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("Country", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Country), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, global::Shared.Common.Entities.Country>
                {
                    // AddressCountry mirrors Country: nullable flags false, a null-forgiving
                    // getter, and a setter that stores null when given null. Its MemberInfoFactory
                    // asks for the Country entity type, matching the PropertyType shape.
                    Position = 15,
                    Name = "AddressCountry",
                    DeclaringType = Carrier,
                    PropertyType = Country,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).AddressCountry!,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).AddressCountry = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("AddressCountry", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Country), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, global::Shared.Common.ValueObjects.CarrierType>
                {
                    // CarrierType is the only entry without a Setter delegate, and IsSetterPublic
                    // is false, so consumers of this shape can read the value but not assign it.
                    // It is also the only entry that sets AttributeFactory, taking its attributes
                    // from __AttributeFactory_Carrier_CarrierType. The getter is flagged
                    // non-nullable while the setter flag stays false because there is no setter to
                    // describe.
                    Position = 16,
                    Name = "CarrierType",
                    DeclaringType = Carrier,
                    PropertyType = CarrierType,
                    AttributeFactory = __AttributeFactory_Carrier_CarrierType,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).CarrierType,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.Carrier).GetProperty("CarrierType", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.ValueObjects.CarrierType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = false,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = false,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, Guid?>
                {
                    // For Id and the five entries after it, MemberInfoFactory calls GetProperty on
                    // BaseDbEntity instead of Carrier, so the PropertyInfo it returns has
                    // BaseDbEntity as its ReflectedType. Getter and Setter still cast to Carrier
                    // and reach the same property through it. Id is a Guid?, so null means no
                    // identifier has been assigned yet, and both flags are false.
                    Position = 17,
                    Name = "Id",
                    DeclaringType = Carrier,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).Id,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, Guid?>
                {
                    // CreatedByUserId is a nullable Guid looked up on BaseDbEntity, the same as
                    // Id. Null is allowed in both directions.
                    Position = 18,
                    Name = "CreatedByUserId",
                    DeclaringType = Carrier,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, Guid?>
                {
                    // UpdatedByUserId repeats the CreatedByUserId layout. The two are independent
                    // shapes, so setting one through its shape does not change the other.
                    Position = 19,
                    Name = "UpdatedByUserId",
                    DeclaringType = Carrier,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, DateTime>
                {
                    // CreatedAt is a DateTime, a value type, so both flags are true. The delegates
                    // pass the value through unchanged, keeping its Kind with no time-zone
                    // conversion. An unset value reads as DateTime.MinValue.
                    Position = 20,
                    Name = "CreatedAt",
                    DeclaringType = Carrier,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, DateTime>
                {
                    // UpdatedAt has the same form as CreatedAt and the same BaseDbEntity lookup.
                    // Nothing here keeps UpdatedAt later than or equal to CreatedAt.
                    Position = 21,
                    Name = "UpdatedAt",
                    DeclaringType = Carrier,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.Carrier, bool>
                {
                    // IsDeleted is the last entry, at position 22, so an entry added after it
                    // takes Position 23. Like IsActive it is a non-nullable bool, and its
                    // PropertyInfo comes from BaseDbEntity.
                    Position = 22,
                    Name = "IsDeleted",
                    DeclaringType = Carrier,
                    PropertyType = Boolean,
                    Getter = static obj => ((global::Shared.Common.Entities.Carrier)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Entities.Carrier)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
    }
}
