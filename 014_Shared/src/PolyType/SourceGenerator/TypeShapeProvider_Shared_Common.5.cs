/*
 * Supplies PolyType shape objects for DocumentFilter and DocumentLease, and the constructor shape
 * for Document, within the partial TypeShapeProvider_Shared_Common provider. Each public shape
 * property returns its cached field when that field is not null. Otherwise it builds a new shape
 * and passes both the field, by reference, and that shape to __Init_Singleton. An object shape
 * stores delegates to its property and constructor factories rather than their results. So the
 * sixteen DocumentFilter property shapes and its constructor shape are built only when those
 * delegates run, and each reads this.DocumentFilter back as its declaring type.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>Defines a runtime shape for the specified type.</summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Document()
            => new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.Document, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // Builds the constructor shape for Document from its parameterless constructor,
                // with EmptyArgumentState as the argument state type, so creation goes through
                // DefaultConstructor. The cast on this.Document succeeds only if that property
                // yields an object type shape; otherwise it throws InvalidCastException when this
                // factory runs. MethodBaseFactory waits to use reflection until the
                // ConstructorInfo is asked for. Its flags include NonPublic and its type list is
                // empty, so it matches the no-argument constructor whatever its access, and
                // returns null if there is none.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.Document>)this.Document,
                DefaultConstructor = static () => new global::Shared.Common.Entities.Document(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Document).GetConstructor(
                    global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    null,
                    global::System.Array.Empty<global::System.Type>(),
                    null),
                IsPublic = true,
            };

        /// <summary>Gets an <see cref="global::PolyType.ITypeShape"/> that describes the type </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Filters.DocumentFilter> DocumentFilter => this.__DocumentFilter ?? this.__Init_Singleton(ref this.__DocumentFilter, this.__Create_DocumentFilter());

        /// <summary>Defines a runtime shape for the specified type.</summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Filters.DocumentFilter> __Create_DocumentFilter()
            => new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>
            {
                // Provider links the shape back to this instance, so lookups that start from the
                // DocumentFilter shape reach other shapes such as List_Guid through the same
                // provider. PropertiesFactory and ConstructorFactory get method groups, which
                // become delegates without being invoked. The property and constructor factories
                // read this.DocumentFilter, and deferring them keeps the getter from being
                // re-entered while __DocumentFilter is still null. Every call to a factory
                // delegate builds new shape objects.
                Provider = this,
                PropertiesFactory = this.__CreateProperties_DocumentFilter,
                ConstructorFactory = this.__CreateConstructor_DocumentFilter,
            };

        /// <summary>Defines a set of runtime properties for the specified type.</summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentFilter()
            => new PolyType.Abstractions.IPropertyShape[]
            {
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // Position numbers the entries 0 to 15 in array order, one per described
                    // member of DocumentFilter. Ids is a List<Guid>, and its PropertyType reads
                    // the provider's List_Guid property. DocumentStatusIds,
                    // ExcludedDocumentStatusIds and OriginDocumentIds read the same property. List
                    // is a reference type, so the getter may hand back null and the setter stores
                    // null as given.
                    Position = 0,
                    Name = "Ids",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.List_Guid,
                    Getter = static (ref obj) => obj.Ids,
                    Setter = static (ref obj, value) => obj.Ids = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "Ids",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Collections.Generic.List<global::System.Guid>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.Guid>>
                {
                    // DocumentTypeId is a Nullable<Guid>, so the shape's value type is Guid?
                    // rather than Guid and its PropertyType comes from Nullable_Guid. The getter
                    // can therefore express an absent value as null. Getter and Setter are static
                    // lambdas that take the instance by ref. This lets one delegate signature
                    // change a value-type instance in place instead of a copy.
                    Position = 1,
                    Name = "DocumentTypeId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.DocumentTypeId,
                    Setter = static (ref obj, value) => obj.DocumentTypeId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "DocumentTypeId",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Nullable<global::System.Guid>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // DocumentStatusIds and the ExcludedDocumentStatusIds entry below have the
                    // same generic arguments and flags. Only Name, Position, the lookup string and
                    // the accessor lambdas tell them apart. A copied block with one of these left
                    // unchanged would still compile but would bind a shape to the wrong member.
                    Position = 2,
                    Name = "DocumentStatusIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.List_Guid,
                    Getter = static (ref obj) => obj.DocumentStatusIds,
                    Setter = static (ref obj, value) => obj.DocumentStatusIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "DocumentStatusIds",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Collections.Generic.List<global::System.Guid>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // MemberInfoFactory runs only when reflection metadata is requested. This
                    // GetProperty overload matches the name, the exact return type List<Guid> and
                    // an empty index-parameter list, so it finds only a non-indexed property of
                    // that type. With Instance, Public and NonPublic it ignores access level but
                    // skips static members. A name or type that does not match makes it return
                    // null rather than throw.
                    Position = 3,
                    Name = "ExcludedDocumentStatusIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.List_Guid,
                    Getter = static (ref obj) => obj.ExcludedDocumentStatusIds,
                    Setter = static (ref obj, value) => obj.ExcludedDocumentStatusIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "ExcludedDocumentStatusIds",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Collections.Generic.List<global::System.Guid>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.Guid>>
                {
                    // The DeclaringType cast runs when this array is built, which happens only
                    // once the properties factory delegate is invoked. At that point, reading
                    // DocumentFilter returns the cached shape if __DocumentFilter is set, or
                    // builds a new one if it is not. SeriesId, like the other Nullable<Guid>
                    // entries, takes Nullable_Guid as its PropertyType.
                    Position = 4,
                    Name = "SeriesId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.SeriesId,
                    Setter = static (ref obj, value) => obj.SeriesId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "SeriesId",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Nullable<global::System.Guid>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.Guid>>
                {
                    // OriginLocationId and DestinationLocationId below have the same type, so
                    // their PropertyType, binding flags and return-type argument are identical.
                    // The name string in MemberInfoFactory is separate from the member access in
                    // the lambdas. Renaming the property on DocumentFilter therefore breaks the
                    // lambdas at compile time, but this string only shows the problem at run time
                    // as a null result.
                    Position = 5,
                    Name = "OriginLocationId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.OriginLocationId,
                    Setter = static (ref obj, value) => obj.OriginLocationId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "OriginLocationId",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Nullable<global::System.Guid>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.Guid>>
                {
                    // IsGetterPublic and IsSetterPublic are fixed values, not read through
                    // reflection. The lookup flags include NonPublic, so MemberInfoFactory would
                    // still find the property if its accessors became non-public. These two flags
                    // would then disagree with the real accessors until changed here as well.
                    Position = 6,
                    Name = "DestinationLocationId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.DestinationLocationId,
                    Setter = static (ref obj, value) => obj.DestinationLocationId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "DestinationLocationId",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Nullable<global::System.Guid>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.Guid>>
                {
                    // SupplierId's setter is a static lambda, so it captures neither the provider
                    // nor any local state. It assigns value straight to obj.SupplierId, so passing
                    // a null Guid? sets the filter property to null instead of leaving it
                    // untouched.
                    Position = 7,
                    Name = "SupplierId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.SupplierId,
                    Setter = static (ref obj, value) => obj.SupplierId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "SupplierId",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Nullable<global::System.Guid>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.Guid>>
                {
                    // CustomerId at Position 8 sits between SupplierId and EggGraderId. The
                    // positions here run from 0 to 15 without gaps or repeats and follow the array
                    // order. Inserting or removing an entry means renumbering every later Position
                    // to keep that match.
                    Position = 8,
                    Name = "CustomerId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.CustomerId,
                    Setter = static (ref obj, value) => obj.CustomerId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "CustomerId",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Nullable<global::System.Guid>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.Guid>>
                {
                    // EggGraderId is the last of the seven Nullable<Guid> entries, at positions 1
                    // and 4 through 9. The next five entries switch to Nullable<DateTime>.
                    Position = 9,
                    Name = "EggGraderId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.EggGraderId,
                    Setter = static (ref obj, value) => obj.EggGraderId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "EggGraderId",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Nullable<global::System.Guid>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.DateTime>>
                {
                    // Date begins the five Nullable<DateTime> entries at positions 10 to 14. They
                    // take their PropertyType from Nullable_DateTime and pass
                    // typeof(Nullable<DateTime>) to GetProperty. A property declared as plain
                    // DateTime would not match that lookup, and the lambdas would no longer fit
                    // SourceGenPropertyShape's second generic argument.
                    Position = 10,
                    Name = "Date",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.Nullable_DateTime,
                    Getter = static (ref obj) => obj.Date,
                    Setter = static (ref obj, value) => obj.Date = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "Date",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Nullable<global::System.DateTime>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.DateTime>>
                {
                    // MaxDate follows Date at Position 11. The shape records the two only as
                    // separate optional DateTime values. Nothing here relates one to the other or
                    // checks their order.
                    Position = 11,
                    Name = "MaxDate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.Nullable_DateTime,
                    Getter = static (ref obj) => obj.MaxDate,
                    Setter = static (ref obj, value) => obj.MaxDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "MaxDate",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Nullable<global::System.DateTime>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.DateTime>>
                {
                    // ShipmentDate's getter returns a DateTime?, which is a value type, so the
                    // caller gets a copy. Changing that copy does not alter the filter; only
                    // Setter writes a new value back.
                    Position = 12,
                    Name = "ShipmentDate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.Nullable_DateTime,
                    Getter = static (ref obj) => obj.ShipmentDate,
                    Setter = static (ref obj, value) => obj.ShipmentDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "ShipmentDate",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Nullable<global::System.DateTime>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.DateTime>>
                {
                    // MinPromisedDeliveryDate and PromisedDeliveryDate below share the same type
                    // and flags. IgnoreCase is not among the binding flags, so GetProperty
                    // compares names case-sensitively, and each string must match the declared
                    // name exactly.
                    Position = 13,
                    Name = "MinPromisedDeliveryDate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.Nullable_DateTime,
                    Getter = static (ref obj) => obj.MinPromisedDeliveryDate,
                    Setter = static (ref obj, value) => obj.MinPromisedDeliveryDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "MinPromisedDeliveryDate",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Nullable<global::System.DateTime>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Nullable<global::System.DateTime>>
                {
                    // PromisedDeliveryDate ends the DateTime? group. This method creates a new
                    // array and new shapes on every call. Two calls to the properties factory
                    // therefore return distinct objects, even though they describe the same
                    // members.
                    Position = 14,
                    Name = "PromisedDeliveryDate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.Nullable_DateTime,
                    Getter = static (ref obj) => obj.PromisedDeliveryDate,
                    Setter = static (ref obj, value) => obj.PromisedDeliveryDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "PromisedDeliveryDate",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Nullable<global::System.DateTime>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // OriginDocumentIds at Position 15 is the last of the 16 entries and goes back
                    // to List<Guid> through List_Guid. The getter returns the list reference
                    // itself. Adding to that list changes the filter's own list without Setter
                    // being called.
                    Position = 15,
                    Name = "OriginDocumentIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                    PropertyType = this.List_Guid,
                    Getter = static (ref obj) => obj.OriginDocumentIds,
                    Setter = static (ref obj, value) => obj.OriginDocumentIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetProperty(
                        "OriginDocumentIds",
                        global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                        null,
                        typeof(global::System.Collections.Generic.List<global::System.Guid>),
                        global::System.Array.Empty<global::System.Type>(),
                        null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            };

        /// <summary>Defines a runtime shape for the specified type.</summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentFilter()
            => new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Filters.DocumentFilter, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // The DocumentFilter constructor shape works like the one for Document. It gathers
                // no arguments, so its state type is EmptyArgumentState, and DefaultConstructor
                // creates an instance whose members can then be set through the setters above. Its
                // DeclaringType reads this.DocumentFilter, so running this through the
                // ConstructorFactory delegate returns the cached object shape, or builds one if
                // none is cached.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.DocumentFilter>)this.DocumentFilter,
                DefaultConstructor = static () => new global::Shared.Common.Filters.DocumentFilter(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Filters.DocumentFilter).GetConstructor(
                    global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic,
                    null,
                    global::System.Array.Empty<global::System.Type>(),
                    null),
                IsPublic = true,
            };

        /// <summary>Gets an <see cref="global::PolyType.ITypeShape"/> that describes the type </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentLease> DocumentLease => this.__DocumentLease ?? this.__Init_Singleton(ref this.__DocumentLease, this.__Create_DocumentLease());

        /// <summary>Defines a runtime shape for the specified type.</summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.DocumentLease> __Create_DocumentLease()
            => new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentLease>
            {
                // DocumentLease works the same way as DocumentFilter: its public getter caches
                // through __DocumentLease and __Init_Singleton. This object shape points back to
                // the provider. It defers its property and constructor shapes to the two factory
                // delegates, which run only when invoked.
                Provider = this,
                PropertiesFactory = this.__CreateProperties_DocumentLease,
                ConstructorFactory = this.__CreateConstructor_DocumentLease,
            };
    }
}
