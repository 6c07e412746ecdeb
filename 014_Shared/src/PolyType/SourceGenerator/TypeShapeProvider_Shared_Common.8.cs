/*
 * Describes the inventory document type to the PolyType serialization library as an object shape,
 * so serializers read and write its members through typed delegates instead of reflection. The
 * property array lists sixteen members in a fixed order: the type's own fields first, then the
 * identity and audit fields it inherits from BaseDbEntity. A parameterless constructor shape lets
 * a reader create an empty instance and then fill it through the property setters. The status
 * mapping's shape is built lazily, cached in a backing field, and tied to this provider, so every
 * lookup of that type returns the same instance once it is stored.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Hands out the one cached shape for the mapping element type, which the list property on
        /// DocumentType depends on when the library walks into the collection.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping> DocumentTypeDocumentStatusMapping
        {
            // When the backing field is null, the argument
            // __Create_DocumentTypeDocumentStatusMapping() runs before __Init_Singleton is
            // entered, so each call made while the field is still empty builds a fresh shape
            // object. Whichever instance __Init_Singleton keeps in the field is what later reads
            // return.
            get => __DocumentTypeDocumentStatusMapping ?? __Init_Singleton(ref __DocumentTypeDocumentStatusMapping, __Create_DocumentTypeDocumentStatusMapping());
        }
        /// <summary>
        /// Builds a new array on every call, with one shape per serializable member of
        /// DocumentType. Each shape pairs a getter with an optional setter, both taking the
        /// instance by ref, plus the static type shape of the member's value. The array order
        /// matches the Position values 0 to 15, and the library relies on those indexes to identify
        /// members.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentType()
        {
            // The entries are written in Position order, so a new member should take the next free
            // index and existing indexes should keep their values. Renumbering them changes the
            // order the library sees for members that keep their names.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, string>
                {
                    // Code has a public getter and setter and is flagged non-nullable both ways,
                    // so the library treats a null string here as a violation rather than as an
                    // allowed value.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = String,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@Code,
                    Setter = (ref global::Shared.Common.Entities.DocumentType obj, string value) => obj.@Code = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, string>
                {
                    // Description is shaped like Code: a string with public accessors whose
                    // nullability flags mark it non-nullable for both reading and writing.
                    Position = 1,
                    Name = "Description",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = String,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@Description,
                    Setter = (ref global::Shared.Common.Entities.DocumentType obj, string value) => obj.@Description = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::Shared.Common.Enums.OperationTypeCode>
                {
                    // The enum code is the stored, settable form of the operation kind, and its
                    // value is described by the OperationTypeCode shape. The OperationType member
                    // at Position 9 only exposes a getter.
                    Position = 2,
                    Name = "OperationTypeCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = OperationTypeCode,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@OperationTypeCode,
                    Setter = (ref global::Shared.Common.Entities.DocumentType obj, global::Shared.Common.Enums.OperationTypeCode value) => obj.@OperationTypeCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("OperationTypeCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.OperationTypeCode), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
                {
                    // This is the first of several plain bool members. They all reuse the shared
                    // Boolean shape and carry both non-nullable flags, because a bool value can
                    // never be null.
                    Position = 3,
                    Name = "AffectsStock",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Boolean,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@AffectsStock,
                    Setter = (ref global::Shared.Common.Entities.DocumentType obj, bool value) => obj.@AffectsStock = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("AffectsStock", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
                {
                    // The in-transit flag is a read-write bool. Its MemberInfoFactory looks the
                    // property up by name, by its exact bool return type and with no index
                    // parameters, so renaming or retyping the property makes that lookup return
                    // null.
                    Position = 4,
                    Name = "UsesInTransitLocation",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Boolean,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@UsesInTransitLocation,
                    Setter = (ref global::Shared.Common.Entities.DocumentType obj, bool value) => obj.@UsesInTransitLocation = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("UsesInTransitLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
                {
                    // IsActive is declared on DocumentType itself. That differs from IsDeleted at
                    // Position 15, which is looked up on BaseDbEntity.
                    Position = 5,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Boolean,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@IsActive,
                    Setter = (ref global::Shared.Common.Entities.DocumentType obj, bool value) => obj.@IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
                {
                    // The fixed-terminal availability flag is a public read-write bool. Its
                    // MemberInfoFactory is static and runs only when the library asks for the
                    // reflected member.
                    Position = 6,
                    Name = "IsAvailableInFixedTerminal",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Boolean,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@IsAvailableInFixedTerminal,
                    Setter = (ref global::Shared.Common.Entities.DocumentType obj, bool value) => obj.@IsAvailableInFixedTerminal = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("IsAvailableInFixedTerminal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
                {
                    // The mobile-terminal flag mirrors the fixed-terminal flag at Position 6. It
                    // is a separate bool, so a document type can be available on both kinds of
                    // terminal, on one, or on neither.
                    Position = 7,
                    Name = "IsAvailableInMobileTerminal",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Boolean,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@IsAvailableInMobileTerminal,
                    Setter = (ref global::Shared.Common.Entities.DocumentType obj, bool value) => obj.@IsAvailableInMobileTerminal = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("IsAvailableInMobileTerminal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>>
                {
                    // The nullability flags are left at their defaults for this list, unlike the
                    // members above, so the shape does not promise a non-null collection. The
                    // list's element shape comes through List_DocumentTypeDocumentStatusMapping
                    // and, from there, through the lazily cached DocumentTypeDocumentStatusMapping
                    // shape.
                    Position = 8,
                    Name = "DocumentTypeDocumentStatusMappings",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = List_DocumentTypeDocumentStatusMapping,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@DocumentTypeDocumentStatusMappings,
                    Setter = (ref global::Shared.Common.Entities.DocumentType obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping> value) => obj.@DocumentTypeDocumentStatusMappings = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("DocumentTypeDocumentStatusMappings", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::Shared.Common.ValueObjects.OperationType>
                {
                    // OperationType has only a getter, so a reader can output it but cannot assign
                    // it when it builds an object from the default constructor. It also carries
                    // the attributes from __AttributeFactory_DocumentType_OperationType.
                    Position = 9,
                    Name = "OperationType",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = OperationType,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@OperationType,
                    AttributeFactory = __AttributeFactory_DocumentType_OperationType,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetProperty("OperationType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.ValueObjects.OperationType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.Guid?>
                {
                    // Id is typed Guid?, so the non-nullable flags stay unset and a null
                    // identifier is a legal value. The reflected member is looked up on
                    // BaseDbEntity, the type that declares it, because the property is inherited.
                    Position = 10,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Nullable_Guid,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@Id,
                    Setter = (ref global::Shared.Common.Entities.DocumentType obj, global::System.Guid? value) => obj.@Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.Guid?>
                {
                    // The creator's user id is an inherited nullable Guid. Like Id, it is found by
                    // reflection on BaseDbEntity, with its exact Guid? type.
                    Position = 11,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Nullable_Guid,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@CreatedByUserId,
                    Setter = (ref global::Shared.Common.Entities.DocumentType obj, global::System.Guid? value) => obj.@CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.Guid?>
                {
                    // The updater's user id follows the same pattern as CreatedByUserId: an
                    // inherited nullable Guid, looked up on the base type.
                    Position = 12,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Nullable_Guid,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@UpdatedByUserId,
                    Setter = (ref global::Shared.Common.Entities.DocumentType obj, global::System.Guid? value) => obj.@UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.DateTime>
                {
                    // CreatedAt is a non-nullable DateTime value type, so both nullability flags
                    // are set. Its reflected member comes from BaseDbEntity.
                    Position = 13,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = DateTime,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@CreatedAt,
                    Setter = (ref global::Shared.Common.Entities.DocumentType obj, global::System.DateTime value) => obj.@CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, global::System.DateTime>
                {
                    // UpdatedAt matches CreatedAt: an inherited DateTime with public accessors and
                    // both non-nullable flags.
                    Position = 14,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = DateTime,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@UpdatedAt,
                    Setter = (ref global::Shared.Common.Entities.DocumentType obj, global::System.DateTime value) => obj.@UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentType, bool>
                {
                    // IsDeleted is the last member at index 15. It is an inherited bool, so a new
                    // member added after it would take Position 16.
                    Position = 15,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                    PropertyType = Boolean,
                    Getter = (ref global::Shared.Common.Entities.DocumentType obj) => obj.@IsDeleted,
                    Setter = (ref global::Shared.Common.Entities.DocumentType obj, bool value) => obj.@IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                }
            };
        }

        /// <summary>
        /// Returns the attribute list attached to the OperationType member shape, so consumers that
        /// inspect attributes see them without reflection over the property itself. A new array is
        /// created on each call.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_DocumentType_OperationType()
        {
            // The array holds a single entry, so a consumer asking this member for its attributes
            // finds exactly one.
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo
                {
                    // NotMappedAttribute is a schema annotation that marks the property as having
                    // no column. IsInherited false records that the attribute sits directly on the
                    // property and is not inherited.
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                }
            };
        }

        /// <summary>
        /// Describes how the library creates an empty DocumentType. Because the argument state is
        /// EmptyArgumentState, construction takes no parameters, and every value then arrives
        /// through the property setters shown above.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentType()
        {
            // A constructor shape with no arguments means a reader calls DefaultConstructor first
            // and then applies each settable member. Any value that only a constructor could
            // supply would be left at whatever the parameterless constructor sets.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.DocumentType, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // The cast goes through object to reach the object-shape interface. If the
                // DocumentType shape were not an object shape, the cast would throw
                // InvalidCastException while this constructor shape is being built.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentType>)(object)DocumentType,
                DefaultConstructor = static () => new global::Shared.Common.Entities.DocumentType(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.DocumentType).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Builds the object shape for a status mapping without building any of its parts yet. Only
        /// references to the property and constructor factories are stored, so their work is
        /// deferred until the library first asks for them.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping> __Create_DocumentTypeDocumentStatusMapping()
        {
            // A new shape instance is created on each call. Deduplication happens only through the
            // caching property at the top of the class.
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentTypeDocumentStatusMapping>
            {
                // These are method groups, not calls, so they are converted to delegates and
                // stored rather than run here. This avoids building the mapping's members before
                // anything needs them.
                PropertiesFactory = __CreateProperties_DocumentTypeDocumentStatusMapping,
                ConstructorFactory = __CreateConstructor_DocumentTypeDocumentStatusMapping,
            };
            // The provider is set before the shape is returned, so any lookup that starts from
            // this shape resolves through this same provider.
            shape.Provider = this;
            // The returned shape is not cached here. It becomes the shared instance only when the
            // DocumentTypeDocumentStatusMapping getter passes it to __Init_Singleton.
            return shape;
        }
    }
}
