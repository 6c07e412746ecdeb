/*
 * Describes how to build, enumerate and append to List<T> collections of several shared entity and
 * value-object types for the PolyType shape model. Each private create method fills in one
 * SourceGenEnumerableTypeShape: an empty-list constructor, an identity enumerator, an Add-based
 * appender, rank 1, and Provider set to this instance. The element shape is reached through a
 * lambda pointing at the element's shape property on the same provider, so building a list shape
 * does not build its element shape. Public properties cache each list shape in a backing field and
 * call the create method only while that field is null.
 */
namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// A source-generated type shape provider for all "QR" provided types defined in assembly: "QR".
    /// </summary>
    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        #region Type shape model definitions

        /// <summary>
        /// Builds the shape for a list of HandlingUnitProduct. Each call allocates a new shape
        /// object, fills in its members one by one, and returns it only after Provider is set.
        /// </summary>
        private ITypeShape<List<global::Shared.Common.Entities.HandlingUnitProduct>> __Create_List_HandlingUnitProduct()
        {
            // The second type argument fixes the element type. It must agree with the type the
            // element factory yields and the type the appender accepts, or the shape would not
            // compile.
            var shape = new SourceGenEnumerableTypeShape<List<global::Shared.Common.Entities.HandlingUnitProduct>, global::Shared.Common.Entities.HandlingUnitProduct>()
            {
                // Wrapping the property in a lambda means the HandlingUnitProduct shape is read
                // only when a consumer asks for the element type. Building this list shape
                // therefore never forces the element's shape to be built at the same time.
                ElementTypeFactory = () => HandlingUnitProduct,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
            };
            
            // The Mutable strategy means a consumer starts from the empty list this static lambda
            // returns and fills it through the Appender set below. Because the lambda is static,
            // it captures no provider state.
            shape.DefaultConstructor =
                new MutableCollectionConstructor<global::Shared.Common.Entities.HandlingUnitProduct, List<global::Shared.Common.Entities.HandlingUnitProduct>>(
                    static (in CollectionConstructionOptions<global::Shared.Common.Entities.HandlingUnitProduct> options) => new List<global::Shared.Common.Entities.HandlingUnitProduct>()
                );
            
            // None states that this collection offers no comparer-based construction, which suits
            // a plain List that keeps insertion order and allows duplicates.
            shape.SupportedComparer = CollectionComparerOptions.None;
            
            // List<T> already implements IEnumerable<T>, so the same instance is returned without
            // a copy. Enumeration reads the live list, and if the list is changed during
            // enumeration, List's enumerator throws.
            shape.GetEnumerable = static (obj) => obj;
            
            // Adds one element per call and returns true every time. For example, appending a, b,
            // a to an empty list gives Count 3 in that order, because List keeps duplicates. The
            // ref parameter lets an appender replace the collection, but here the list is only
            // changed in place.
            shape.Appender = 
                new EnumerableAppender<List<global::Shared.Common.Entities.HandlingUnitProduct>, global::Shared.Common.Entities.HandlingUnitProduct>(
                    static (ref List<global::Shared.Common.Entities.HandlingUnitProduct> c, global::Shared.Common.Entities.HandlingUnitProduct e) => { c.Add(e); return true; }
                );
            
            // Rank 1 marks a flat, one-dimensional sequence.
            shape.Rank = 1;
            
            // Links the shape back to this provider, so anyone holding the shape can resolve
            // related shapes from the same provider instance.
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// Follows the same sequence of steps as the HandlingUnitProduct builder. Only the element
        /// type and the element shape property change, here to Location.
        /// </summary>
        private ITypeShape<List<global::Shared.Common.Entities.Location>> __Create_List_Location()
        {
            var shape = new SourceGenEnumerableTypeShape<List<global::Shared.Common.Entities.Location>, global::Shared.Common.Entities.Location>()
            {
                // The Location property is evaluated each time this factory is invoked, not once
                // when the list shape is created.
                ElementTypeFactory = () => Location,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
            };
            
            // Produces a new, empty List<Location> for each construction, so two deserialized
            // values never share one list.
            shape.DefaultConstructor =
                new MutableCollectionConstructor<global::Shared.Common.Entities.Location, List<global::Shared.Common.Entities.Location>>(
                    static (in CollectionConstructionOptions<global::Shared.Common.Entities.Location> options) => new List<global::Shared.Common.Entities.Location>()
                );
            
            shape.SupportedComparer = CollectionComparerOptions.None;
            
            // Returning the list itself means element order during enumeration is the list's index
            // order.
            shape.GetEnumerable = static (obj) => obj;
            
            // List.Add grows the backing array as needed, so repeated appends after the empty
            // constructor need no size known in advance.
            shape.Appender = 
                new EnumerableAppender<List<global::Shared.Common.Entities.Location>, global::Shared.Common.Entities.Location>(
                    static (ref List<global::Shared.Common.Entities.Location> c, global::Shared.Common.Entities.Location e) => { c.Add(e); return true; }
                );
            
            shape.Rank = 1;
            
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// Returns the backing field when it is non-null. Otherwise the create method runs first,
        /// as an argument, and its new shape is passed with the field by reference to
        /// __Init_Singleton, whose result is returned. The ?? operator evaluates its right side
        /// only on null, so once the field holds a shape, reads skip the create method entirely.
        /// </summary>
        public ITypeShape<List<global::Shared.Common.Entities.Location>> List_Location => __List_Location ?? __Init_Singleton(ref __List_Location, __Create_List_Location());

        /// <summary>
        /// Builds the shape for a list of PackagingMaterialAllocation with the same construction,
        /// enumeration and append rules as the builders above.
        /// </summary>
        private ITypeShape<List<global::Shared.Common.Entities.PackagingMaterialAllocation>> __Create_List_PackagingMaterialAllocation()
        {
            var shape = new SourceGenEnumerableTypeShape<List<global::Shared.Common.Entities.PackagingMaterialAllocation>, global::Shared.Common.Entities.PackagingMaterialAllocation>()
            {
                // The element shape is deferred through a lambda, as in the other builders, so the
                // allocation type's shape is resolved on demand.
                ElementTypeFactory = () => PackagingMaterialAllocation,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
            };
            
            // The collection starts empty. Elements arrive only through the appender, never
            // through this constructor.
            shape.DefaultConstructor =
                new MutableCollectionConstructor<global::Shared.Common.Entities.PackagingMaterialAllocation, List<global::Shared.Common.Entities.PackagingMaterialAllocation>>(
                    static (in CollectionConstructionOptions<global::Shared.Common.Entities.PackagingMaterialAllocation> options) => new List<global::Shared.Common.Entities.PackagingMaterialAllocation>()
                );
            
            // With no comparer support declared, the list relies on insertion order rather than an
            // equality rule to decide what it holds.
            shape.SupportedComparer = CollectionComparerOptions.None;
            
            shape.GetEnumerable = static (obj) => obj;
            
            // Because the appender returns true unconditionally, no appended element is reported
            // as rejected.
            shape.Appender = 
                new EnumerableAppender<List<global::Shared.Common.Entities.PackagingMaterialAllocation>, global::Shared.Common.Entities.PackagingMaterialAllocation>(
                    static (ref List<global::Shared.Common.Entities.PackagingMaterialAllocation> c, global::Shared.Common.Entities.PackagingMaterialAllocation e) => { c.Add(e); return true; }
                );
            
            shape.Rank = 1;
            
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// Reads the cached shape for the allocation list. On a null field, it builds one through
        /// the create method and routes it through __Init_Singleton before returning it.
        /// </summary>
        public ITypeShape<List<global::Shared.Common.Entities.PackagingMaterialAllocation>> List_PackagingMaterialAllocation => __List_PackagingMaterialAllocation ?? __Init_Singleton(ref __List_PackagingMaterialAllocation, __Create_List_PackagingMaterialAllocation());

        /// <summary>
        /// Builds the shape for a list of PackSpecLevel, in the same order of steps as the other
        /// list builders.
        /// </summary>
        private ITypeShape<List<global::Shared.Common.Entities.PackSpecLevel>> __Create_List_PackSpecLevel()
        {
            var shape = new SourceGenEnumerableTypeShape<List<global::Shared.Common.Entities.PackSpecLevel>, global::Shared.Common.Entities.PackSpecLevel>()
            {
                // The level shape is looked up through the provider property only when this
                // factory runs.
                ElementTypeFactory = () => PackSpecLevel,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
            };
            
            shape.DefaultConstructor =
                new MutableCollectionConstructor<global::Shared.Common.Entities.PackSpecLevel, List<global::Shared.Common.Entities.PackSpecLevel>>(
                    static (in CollectionConstructionOptions<global::Shared.Common.Entities.PackSpecLevel> options) => new List<global::Shared.Common.Entities.PackSpecLevel>()
                );
            
            // No comparer is supported, so level entries are kept exactly as appended, duplicates
            // included.
            shape.SupportedComparer = CollectionComparerOptions.None;
            
            shape.GetEnumerable = static (obj) => obj;
            
            shape.Appender = 
                new EnumerableAppender<List<global::Shared.Common.Entities.PackSpecLevel>, global::Shared.Common.Entities.PackSpecLevel>(
                    static (ref List<global::Shared.Common.Entities.PackSpecLevel> c, global::Shared.Common.Entities.PackSpecLevel e) => { c.Add(e); return true; }
                );
            
            // The element type here is a single-level sequence, so rank stays at 1 like every list
            // shape in this provider.
            shape.Rank = 1;
            
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// The cached field short-circuits later reads. Only a read that finds it null allocates a
        /// new PackSpecLevel list shape.
        /// </summary>
        public ITypeShape<List<global::Shared.Common.Entities.PackSpecLevel>> List_PackSpecLevel => __List_PackSpecLevel ?? __Init_Singleton(ref __List_PackSpecLevel, __Create_List_PackSpecLevel());

        /// <summary>
        /// Builds the shape for a list of PackSpecMaterial. The list is created empty, exposed as
        /// itself for enumeration, and grown with Add.
        /// </summary>
        private ITypeShape<List<global::Shared.Common.Entities.PackSpecMaterial>> __Create_List_PackSpecMaterial()
        {
            var shape = new SourceGenEnumerableTypeShape<List<global::Shared.Common.Entities.PackSpecMaterial>, global::Shared.Common.Entities.PackSpecMaterial>()
            {
                // A lambda keeps the material element shape unresolved until it is requested.
                ElementTypeFactory = () => PackSpecMaterial,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
            };
            
            shape.DefaultConstructor =
                new MutableCollectionConstructor<global::Shared.Common.Entities.PackSpecMaterial, List<global::Shared.Common.Entities.PackSpecMaterial>>(
                    static (in CollectionConstructionOptions<global::Shared.Common.Entities.PackSpecMaterial> options) => new List<global::Shared.Common.Entities.PackSpecMaterial>()
                );
            
            shape.SupportedComparer = CollectionComparerOptions.None;
            
            // The identity lambda hands back the same reference it receives, so enumerating a null
            // list would fail in whatever enumerates it rather than here.
            shape.GetEnumerable = static (obj) => obj;
            
            shape.Appender = 
                new EnumerableAppender<List<global::Shared.Common.Entities.PackSpecMaterial>, global::Shared.Common.Entities.PackSpecMaterial>(
                    static (ref List<global::Shared.Common.Entities.PackSpecMaterial> c, global::Shared.Common.Entities.PackSpecMaterial e) => { c.Add(e); return true; }
                );
            
            shape.Rank = 1;
            
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// Exposes the PackSpecMaterial list shape through the same null-check-then-initialize
        /// pattern as the other properties.
        /// </summary>
        public ITypeShape<List<global::Shared.Common.Entities.PackSpecMaterial>> List_PackSpecMaterial => __List_PackSpecMaterial ?? __Init_Singleton(ref __List_PackSpecMaterial, __Create_List_PackSpecMaterial());

        /// <summary>
        /// Builds the shape for a list of PackSpecOperationType with the same constructor,
        /// enumerator and appender steps.
        /// </summary>
        private ITypeShape<List<global::Shared.Common.Entities.PackSpecOperationType>> __Create_List_PackSpecOperationType()
        {
            var shape = new SourceGenEnumerableTypeShape<List<global::Shared.Common.Entities.PackSpecOperationType>, global::Shared.Common.Entities.PackSpecOperationType>()
            {
                ElementTypeFactory = () => PackSpecOperationType,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
            };
            
            // Each call to this constructor gives a distinct empty list.
            shape.DefaultConstructor =
                new MutableCollectionConstructor<global::Shared.Common.Entities.PackSpecOperationType, List<global::Shared.Common.Entities.PackSpecOperationType>>(
                    static (in CollectionConstructionOptions<global::Shared.Common.Entities.PackSpecOperationType> options) => new List<global::Shared.Common.Entities.PackSpecOperationType>()
                );
            
            shape.SupportedComparer = CollectionComparerOptions.None;
            
            shape.GetEnumerable = static (obj) => obj;
            
            // Appending an operation type of 3 items in a row yields Count 3, whatever the items'
            // values.
            shape.Appender = 
                new EnumerableAppender<List<global::Shared.Common.Entities.PackSpecOperationType>, global::Shared.Common.Entities.PackSpecOperationType>(
                    static (ref List<global::Shared.Common.Entities.PackSpecOperationType> c, global::Shared.Common.Entities.PackSpecOperationType e) => { c.Add(e); return true; }
                );
            
            shape.Rank = 1;
            
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// Caches the operation-type list shape after the first read that finds the field null.
        /// </summary>
        public ITypeShape<List<global::Shared.Common.Entities.PackSpecOperationType>> List_PackSpecOperationType => __List_PackSpecOperationType ?? __Init_Singleton(ref __List_PackSpecOperationType, __Create_List_PackSpecOperationType());

        /// <summary>
        /// Builds the shape for a list of PackSpecProduct, structured like the other list builders.
        /// </summary>
        private ITypeShape<List<global::Shared.Common.Entities.PackSpecProduct>> __Create_List_PackSpecProduct()
        {
            var shape = new SourceGenEnumerableTypeShape<List<global::Shared.Common.Entities.PackSpecProduct>, global::Shared.Common.Entities.PackSpecProduct>()
            {
                // The element shape for PackSpecProduct is resolved only on demand.
                ElementTypeFactory = () => PackSpecProduct,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
            };
            
            shape.DefaultConstructor =
                new MutableCollectionConstructor<global::Shared.Common.Entities.PackSpecProduct, List<global::Shared.Common.Entities.PackSpecProduct>>(
                    static (in CollectionConstructionOptions<global::Shared.Common.Entities.PackSpecProduct> options) => new List<global::Shared.Common.Entities.PackSpecProduct>()
                );
            
            shape.SupportedComparer = CollectionComparerOptions.None;
            
            shape.GetEnumerable = static (obj) => obj;
            
            // Elements are added at the end, so the list's order matches the order in which they
            // were appended.
            shape.Appender = 
                new EnumerableAppender<List<global::Shared.Common.Entities.PackSpecProduct>, global::Shared.Common.Entities.PackSpecProduct>(
                    static (ref List<global::Shared.Common.Entities.PackSpecProduct> c, global::Shared.Common.Entities.PackSpecProduct e) => { c.Add(e); return true; }
                );
            
            shape.Rank = 1;
            
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// Returns the cached PackSpecProduct list shape, or builds and initializes one when the
        /// field is null.
        /// </summary>
        public ITypeShape<List<global::Shared.Common.Entities.PackSpecProduct>> List_PackSpecProduct => __List_PackSpecProduct ?? __Init_Singleton(ref __List_PackSpecProduct, __Create_List_PackSpecProduct());

        /// <summary>
        /// Builds the shape for a list of PackSpecWarehouse.
        /// </summary>
        private ITypeShape<List<global::Shared.Common.Entities.PackSpecWarehouse>> __Create_List_PackSpecWarehouse()
        {
            var shape = new SourceGenEnumerableTypeShape<List<global::Shared.Common.Entities.PackSpecWarehouse>, global::Shared.Common.Entities.PackSpecWarehouse>()
            {
                ElementTypeFactory = () => PackSpecWarehouse,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
            };
            
            shape.DefaultConstructor =
                new MutableCollectionConstructor<global::Shared.Common.Entities.PackSpecWarehouse, List<global::Shared.Common.Entities.PackSpecWarehouse>>(
                    static (in CollectionConstructionOptions<global::Shared.Common.Entities.PackSpecWarehouse> options) => new List<global::Shared.Common.Entities.PackSpecWarehouse>()
                );
            
            // Declares no comparer support, consistent with a constructor that builds an
            // unordered, duplicate-keeping list.
            shape.SupportedComparer = CollectionComparerOptions.None;
            
            shape.GetEnumerable = static (obj) => obj;
            
            shape.Appender = 
                new EnumerableAppender<List<global::Shared.Common.Entities.PackSpecWarehouse>, global::Shared.Common.Entities.PackSpecWarehouse>(
                    static (ref List<global::Shared.Common.Entities.PackSpecWarehouse> c, global::Shared.Common.Entities.PackSpecWarehouse e) => { c.Add(e); return true; }
                );
            
            shape.Rank = 1;
            
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// Lazily provides the PackSpecWarehouse list shape through the shared caching pattern.
        /// </summary>
        public ITypeShape<List<global::Shared.Common.Entities.PackSpecWarehouse>> List_PackSpecWarehouse => __List_PackSpecWarehouse ?? __Init_Singleton(ref __List_PackSpecWarehouse, __Create_List_PackSpecWarehouse());

        /// <summary>
        /// Builds the shape for a list of Permission, whose element type lives under ValueObjects
        /// rather than Entities. The construction steps are otherwise the same.
        /// </summary>
        private ITypeShape<List<global::Shared.Common.ValueObjects.Permission>> __Create_List_Permission()
        {
            var shape = new SourceGenEnumerableTypeShape<List<global::Shared.Common.ValueObjects.Permission>, global::Shared.Common.ValueObjects.Permission>()
            {
                // The Permission element shape is read lazily from this provider through a lambda.
                ElementTypeFactory = () => Permission,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
            };
            
            shape.DefaultConstructor =
                new MutableCollectionConstructor<global::Shared.Common.ValueObjects.Permission, List<global::Shared.Common.ValueObjects.Permission>>(
                    static (in CollectionConstructionOptions<global::Shared.Common.ValueObjects.Permission> options) => new List<global::Shared.Common.ValueObjects.Permission>()
                );
            
            shape.SupportedComparer = CollectionComparerOptions.None;
            
            shape.GetEnumerable = static (obj) => obj;
            
            // Permissions are appended in order, and no duplicate check is made, so the same value
            // can appear twice.
            shape.Appender = 
                new EnumerableAppender<List<global::Shared.Common.ValueObjects.Permission>, global::Shared.Common.ValueObjects.Permission>(
                    static (ref List<global::Shared.Common.ValueObjects.Permission> c, global::Shared.Common.ValueObjects.Permission e) => { c.Add(e); return true; }
                );
            
            shape.Rank = 1;
            
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// Provides the Permission list shape, creating it only when the backing field is still
        /// null.
        /// </summary>
        public ITypeShape<List<global::Shared.Common.ValueObjects.Permission>> List_Permission => __List_Permission ?? __Init_Singleton(ref __List_Permission, __Create_List_Permission());

        /// <summary>
        /// Builds the shape for a list of Product, with the same empty-construct,
        /// identity-enumerate and Add-append rules.
        /// </summary>
        private ITypeShape<List<global::Shared.Common.Entities.Product>> __Create_List_Product()
        {
            var shape = new SourceGenEnumerableTypeShape<List<global::Shared.Common.Entities.Product>, global::Shared.Common.Entities.Product>()
            {
                ElementTypeFactory = () => Product,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
            };
            
            shape.DefaultConstructor =
                new MutableCollectionConstructor<global::Shared.Common.Entities.Product, List<global::Shared.Common.Entities.Product>>(
                    static (in CollectionConstructionOptions<global::Shared.Common.Entities.Product> options) => new List<global::Shared.Common.Entities.Product>()
                );
            
            // No comparer support is declared for the product list.
            shape.SupportedComparer = CollectionComparerOptions.None;
            
            shape.GetEnumerable = static (obj) => obj;
            
            shape.Appender = 
                new EnumerableAppender<List<global::Shared.Common.Entities.Product>, global::Shared.Common.Entities.Product>(
                    static (ref List<global::Shared.Common.Entities.Product> c, global::Shared.Common.Entities.Product e) => { c.Add(e); return true; }
                );
            
            shape.Rank = 1;
            
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// Returns the cached Product list shape, building it on a read that finds the field null.
        /// </summary>
        public ITypeShape<List<global::Shared.Common.Entities.Product>> List_Product => __List_Product ?? __Init_Singleton(ref __List_Product, __Create_List_Product());

        /// <summary>
        /// Builds the shape for a list of ProductEggSizeMapping in the same sequence as the other
        /// builders.
        /// </summary>
        private ITypeShape<List<global::Shared.Common.Entities.ProductEggSizeMapping>> __Create_List_ProductEggSizeMapping()
        {
            var shape = new SourceGenEnumerableTypeShape<List<global::Shared.Common.Entities.ProductEggSizeMapping>, global::Shared.Common.Entities.ProductEggSizeMapping>()
            {
                // The mapping's element shape is fetched only when the element factory is invoked.
                ElementTypeFactory = () => ProductEggSizeMapping,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
            };
            
            shape.DefaultConstructor =
                new MutableCollectionConstructor<global::Shared.Common.Entities.ProductEggSizeMapping, List<global::Shared.Common.Entities.ProductEggSizeMapping>>(
                    static (in CollectionConstructionOptions<global::Shared.Common.Entities.ProductEggSizeMapping> options) => new List<global::Shared.Common.Entities.ProductEggSizeMapping>()
                );
            
            shape.SupportedComparer = CollectionComparerOptions.None;
            
            shape.GetEnumerable = static (obj) => obj;
            
            shape.Appender = 
                new EnumerableAppender<List<global::Shared.Common.Entities.ProductEggSizeMapping>, global::Shared.Common.Entities.ProductEggSizeMapping>(
                    static (ref List<global::Shared.Common.Entities.ProductEggSizeMapping> c, global::Shared.Common.Entities.ProductEggSizeMapping e) => { c.Add(e); return true; }
                );
            
            // The shape is one-dimensional: each mapping is a single list entry.
            shape.Rank = 1;
            
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// Provides the ProductEggSizeMapping list shape through the cached-field pattern.
        /// </summary>
        public ITypeShape<List<global::Shared.Common.Entities.ProductEggSizeMapping>> List_ProductEggSizeMapping => __List_ProductEggSizeMapping ?? __Init_Singleton(ref __List_ProductEggSizeMapping, __Create_List_ProductEggSizeMapping());

        /// <summary>
        /// Returns the cached shape for the ProductHandlingUnitTypeMapping list. A read that finds
        /// the field null calls __Create_List_ProductHandlingUnitTypeMapping and passes its result
        /// to __Init_Singleton.
        /// </summary>
        public ITypeShape<List<global::Shared.Common.Entities.ProductHandlingUnitTypeMapping>> List_ProductHandlingUnitTypeMapping => __List_ProductHandlingUnitTypeMapping ?? __Init_Singleton(ref __List_ProductHandlingUnitTypeMapping, __Create_List_ProductHandlingUnitTypeMapping());

        #endregion
    }
}
