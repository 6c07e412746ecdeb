/*
 * All compiler warnings are switched off for the rest of the file by the directive below. As part
 * of a partial provider class, the file supplies lazily cached type shapes for a read-only
 * collection of Guid and for lists of several entity and request types, plus a constructor shape
 * for InventoryFilter. Each public property returns its backing field when that field is set.
 * Otherwise it builds a shape through the matching __Create method and passes that shape, with the
 * field by reference, to __Init_Singleton, returning what that call gives back. The collection
 * shapes point back to this provider and get their element shapes through lambdas that read other
 * properties of the same provider only when invoked. Lists are filled by creating an empty list
 * and appending elements one at a time, while the read-only Guid collection is built in one step
 * from a span of values.
 */
#pragma warning disable

namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides a dynamic type shape model for the Shared.Common assembly.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Provides type shape information for <seealso cref="global::System.Collections.Generic.IReadOnlyCollection{T}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>> IReadOnlyCollection_Guid => __IReadOnlyCollection_Guid ?? __Init_Singleton(ref __IReadOnlyCollection_Guid, __Create_IReadOnlyCollection_Guid());
        /// <summary>
        /// Builds an enumerable shape with the Parameterized construction strategy: a consumer
        /// hands over all Guid values at once as a span rather than adding them one by one, so no
        /// DefaultConstructor or Appender is set here.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>> __Create_IReadOnlyCollection_Guid()
        {
            // The second type argument, Guid, is the element type and has to agree with the
            // element shape that ElementTypeFactory returns.
            var result = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::System.Guid>()
            {
                // ElementTypeFactory reads the Guid property only when invoked, so building this
                // shape does not force the element shape to be built first. The parameterized
                // constructor copies the span into a new Guid array, which implements
                // IReadOnlyCollection: three values give an array with Count 3, and an empty span
                // gives an empty array. Its options argument is ignored, which matches
                // SupportedComparer being None.
                ElementTypeFactory = () => Guid,
                ParameterizedConstructor = static (global::System.ReadOnlySpan<global::System.Guid> values, in global::PolyType.Abstractions.CollectionConstructionOptions<global::System.Guid> options) => values.ToArray(),
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Parameterized,
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = (obj) => obj,
                Rank = 1,
                Provider = this,
            };

            // Nothing is stored here; the IReadOnlyCollection_Guid property does the caching by
            // handing this result to __Init_Singleton together with its backing field.
            return result;
        }

        /// <summary>
        /// Provides type shape information for <seealso cref="global::System.Collections.Generic.List{T}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>> List_BOM => __List_BOM ?? __Init_Singleton(ref __List_BOM, __Create_List_BOM());
        /// <summary>
        /// The List of BOM shape uses Mutable construction. A consumer first gets an empty list
        /// from DefaultConstructor and then calls Appender once for each element.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>> __Create_List_BOM()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>, global::Shared.Common.Entities.BOM>()
            {
                // GetEnumerable returns the list itself, so reading enumerates the live list
                // without copying it, and Rank 1 marks a single-dimensional sequence.
                ElementTypeFactory = () => BOM,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.BOM> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM>(),
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = (obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.BOM> obj, global::Shared.Common.Entities.BOM value) => { obj.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Provides type shape information for <seealso cref="global::System.Collections.Generic.List{T}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine>> List_BOMLine => __List_BOMLine ?? __Init_Singleton(ref __List_BOMLine, __Create_List_BOMLine());
        /// <summary>
        /// Appender receives the list by ref but adds to it in place and keeps the same list
        /// object. List.Add never rejects an element, so duplicates are kept and the appender
        /// always reports true.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine>> __Create_List_BOMLine()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine>, global::Shared.Common.Entities.BOMLine>()
            {
                // DefaultConstructor ignores its options, so no capacity or comparer carried in
                // CollectionConstructionOptions reaches the new list.
                ElementTypeFactory = () => BOMLine,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.BOMLine> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine>(),
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = (obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.BOMLine> obj, global::Shared.Common.Entities.BOMLine value) => { obj.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Provides type shape information for <seealso cref="global::System.Collections.Generic.List{T}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>> List_BomPatch => __List_BomPatch ?? __Init_Singleton(ref __List_BomPatch, __Create_List_BomPatch());
        /// <summary>
        /// The element type here is BomPatch, nested inside
        /// JalmeRelPackagingPrintSettingsUpdateRequest. Its shape follows the same Mutable pattern
        /// as the other lists.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>> __Create_List_BomPatch()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>()
            {
                // This ElementTypeFactory reads the BomPatch property of this provider, again only
                // when it is called.
                ElementTypeFactory = () => BomPatch,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch> options) => new global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>(),
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = (obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch> obj, global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch value) => { obj.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Provides type shape information for <seealso cref="global::System.Collections.Generic.List{T}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>> List_Carrier => __List_Carrier ?? __Init_Singleton(ref __List_Carrier, __Create_List_Carrier());
        /// <summary>
        /// Trace for this shape: to produce a list of two Carrier values, a consumer calls
        /// DefaultConstructor to get an empty List and then calls Appender twice, which leaves
        /// Count at 2 and still refers to the same list object.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>> __Create_List_Carrier()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>, global::Shared.Common.Entities.Carrier>()
            {
                ElementTypeFactory = () => Carrier,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.Carrier> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier>(),
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = (obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.Carrier> obj, global::Shared.Common.Entities.Carrier value) => { obj.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Provides type shape information for <seealso cref="global::System.Collections.Generic.List{T}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Country>> List_Country => __List_Country ?? __Init_Singleton(ref __List_Country, __Create_List_Country());
        /// <summary>
        /// Provider is set to this instance, the same provider whose properties the
        /// ElementTypeFactory lambdas read, so the list shape and its element shape come from one
        /// provider.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Country>> __Create_List_Country()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Country>, global::Shared.Common.Entities.Country>()
            {
                ElementTypeFactory = () => Country,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.Country> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.Country>(),
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = (obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.Country> obj, global::Shared.Common.Entities.Country value) => { obj.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Provides type shape information for <seealso cref="global::System.Collections.Generic.List{T}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>> List_Customer => __List_Customer ?? __Init_Singleton(ref __List_Customer, __Create_List_Customer());
        /// <summary>
        /// SupportedComparer None states that this list takes no equality or ordering comparer, so
        /// any comparer supplied in the construction options has nowhere to go.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>> __Create_List_Customer()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>, global::Shared.Common.Entities.Customer>()
            {
                ElementTypeFactory = () => Customer,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.Customer> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer>(),
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = (obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.Customer> obj, global::Shared.Common.Entities.Customer value) => { obj.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Provides type shape information for <seealso cref="global::System.Collections.Generic.List{T}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>> List_CustomerAddress => __List_CustomerAddress ?? __Init_Singleton(ref __List_CustomerAddress, __Create_List_CustomerAddress());
        /// <summary>
        /// The list shapes in this file differ only in the element type and in the property read by
        /// ElementTypeFactory; every other member is set the same way.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>> __Create_List_CustomerAddress()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>, global::Shared.Common.Entities.CustomerAddress>()
            {
                ElementTypeFactory = () => CustomerAddress,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.CustomerAddress> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress>(),
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = (obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.CustomerAddress> obj, global::Shared.Common.Entities.CustomerAddress value) => { obj.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Provides type shape information for <seealso cref="global::System.Collections.Generic.List{T}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>> List_Document => __List_Document ?? __Init_Singleton(ref __List_Document, __Create_List_Document());
        /// <summary>
        /// Because GetEnumerable returns the list itself, changing the list while it is being
        /// enumerated makes the List enumerator throw InvalidOperationException.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>> __Create_List_Document()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>, global::Shared.Common.Entities.Document>()
            {
                ElementTypeFactory = () => Document,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.Document> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>(),
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = (obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.Document> obj, global::Shared.Common.Entities.Document value) => { obj.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Provides type shape information for <seealso cref="global::System.Collections.Generic.List{T}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLease>> List_DocumentLease => __List_DocumentLease ?? __Init_Singleton(ref __List_DocumentLease, __Create_List_DocumentLease());
        /// <summary>
        /// Each call to this method allocates a new shape object, so only the cached value from the
        /// List_DocumentLease property is shared between callers.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLease>> __Create_List_DocumentLease()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLease>, global::Shared.Common.Entities.DocumentLease>()
            {
                ElementTypeFactory = () => DocumentLease,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.DocumentLease> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLease>(),
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = (obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLease> obj, global::Shared.Common.Entities.DocumentLease value) => { obj.Add(value); return true; },
                Rank = 1,
                Provider = this,
            };

            return result;
        }

        /// <summary>
        /// Provides type shape information for <seealso cref="global::System.Collections.Generic.List{T}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLine>> List_DocumentLine => __List_DocumentLine ?? __Init_Singleton(ref __List_DocumentLine, __Create_List_DocumentLine());
        /// <summary>
        /// Builds the constructor shape for InventoryFilter as an expression-bodied method that
        /// returns a new object on every call. EmptyArgumentState as the argument-state type marks
        /// a constructor with no parameters, so only DefaultConstructor is supplied and no
        /// argument-setting members are set.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_InventoryFilter() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Filters.InventoryFilter, global::PolyType.SourceGenModel.EmptyArgumentState>()
        {
            // The cast throws InvalidCastException if the InventoryFilter property yields a shape
            // that is not an object shape. MethodBaseFactory looks up a parameterless instance
            // constructor, public or not, and GetConstructor returns null when none matches.
            // IsPublic is set to true.
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
            DefaultConstructor = () => new global::Shared.Common.Filters.InventoryFilter(),
            MethodBaseFactory = () => typeof(global::Shared.Common.Filters.InventoryFilter).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
    }
}
