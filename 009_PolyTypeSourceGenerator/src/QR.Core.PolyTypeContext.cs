/*
 * Describes how to create, fill and walk List<T> for a set of entity element types, as PolyType
 * enumerable type shapes that shape-driven code can use without reflection. Each creation method
 * builds a SourceGenEnumerableTypeShape with the same settings: a deferred link to the element's
 * shape on this provider, a mutable construction strategy, a constructor that makes an empty list,
 * an enumerable accessor that returns the list itself, and an appender that calls Add. The public
 * properties return the shape held in their backing field when it is set. When the field is null,
 * they build a shape and pass it with the field by reference to __Init_Singleton, whose result
 * becomes the property's value. Because element shapes are reached only through lambdas, building
 * a list shape does not build its element shape at the same moment.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_QR : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the enumerable shape for List&lt;ProductHandlingUnitTypeMapping&gt;. A new shape
        /// object is made on each call, so callers that need one shared instance go through a
        /// caching property rather than calling this directly.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductHandlingUnitTypeMapping>> __Create_List_ProductHandlingUnitTypeMapping()
        {
            // The first type argument is the collection and the second is the element. The element
            // type is what the appender accepts and what enumeration yields.
            var typeShape = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductHandlingUnitTypeMapping>, Shared.Common.Entities.ProductHandlingUnitTypeMapping>
            {
                // The lambda defers reading the ProductHandlingUnitTypeMapping shape property
                // until a consumer asks for the element type. Creating this list shape therefore
                // does not force the element shape to exist, which matters when element shapes
                // refer back to list shapes.
                ElementTypeFactory = () => ProductHandlingUnitTypeMapping,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            };

            // Works with the Mutable strategy set above: a consumer calls this to get a new empty
            // list, then calls Appender once per element. The options argument is never read, so
            // every call returns a fresh empty list whatever options are passed.
            typeShape.DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<Shared.Common.Entities.ProductHandlingUnitTypeMapping> options) => new global::System.Collections.Generic.List<Shared.Common.Entities.ProductHandlingUnitTypeMapping>();
            // None reports that the constructor accepts no comparer, which matches a constructor
            // that ignores its options.
            typeShape.SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None;
            // List<T> already implements IEnumerable<T>, so the list itself is returned without a
            // copy. Enumeration follows list order, and changing the list during enumeration
            // affects the walk.
            typeShape.GetEnumerable = static (obj) => obj;
            // The list is passed by ref but never reassigned here; Add changes the list object in
            // place. The lambda always returns true and does no checks, so duplicates and null
            // elements are kept: appending a, b, a gives a list of count 3 in the order a, b, a.
            typeShape.Appender = static (ref global::System.Collections.Generic.List<Shared.Common.Entities.ProductHandlingUnitTypeMapping> obj, Shared.Common.Entities.ProductHandlingUnitTypeMapping value) => { obj.Add(value); return true; };

            // Rank 1 marks a single-dimensional sequence, the only rank a List<T> can have.
            typeShape.Rank = 1;
            // Links the shape to this provider, so any related shape that a consumer resolves from
            // it comes from the same provider instance.
            typeShape.Provider = this;

            // The shape is fully configured before it is returned, so the property that stores it
            // never exposes a half-built shape.
            return typeShape;
        }

        /// <summary>
        /// Returns a type shape model for the type <see cref="global::System.Collections.Generic.List{ProductionBatch}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionBatch>> List_ProductionBatch
            => __List_ProductionBatch ?? __Init_Singleton(ref __List_ProductionBatch, __Create_List_ProductionBatch());
        /// <summary>
        /// Builds the shape for List&lt;ProductionBatch&gt; and is called only from the
        /// List_ProductionBatch property above, and only when its backing field is null. Its result
        /// is handed to __Init_Singleton before the property returns it.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionBatch>> __Create_List_ProductionBatch()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionBatch>, Shared.Common.Entities.ProductionBatch>
            {
                // Reads the ProductionBatch property lazily, so a ProductionBatch shape that
                // refers to this list shape does not recurse while this one is being built.
                ElementTypeFactory = () => ProductionBatch,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            };

            // Ignores its options and allocates a new empty list. A consumer filling the list
            // relies on Appender for every element it adds.
            typeShape.DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<Shared.Common.Entities.ProductionBatch> options) => new global::System.Collections.Generic.List<Shared.Common.Entities.ProductionBatch>();
            typeShape.SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None;
            typeShape.GetEnumerable = static (obj) => obj;
            // Adds in call order and reports success unconditionally, so the list length equals
            // the number of appender calls: five calls give Count 5.
            typeShape.Appender = static (ref global::System.Collections.Generic.List<Shared.Common.Entities.ProductionBatch> obj, Shared.Common.Entities.ProductionBatch value) => { obj.Add(value); return true; };

            typeShape.Rank = 1;
            // Sets the owning provider after the delegates and before the shape is returned, so
            // the property caches a shape that already knows its provider.
            typeShape.Provider = this;

            return typeShape;
        }

        /// <summary>
        /// Returns a type shape model for the type <see cref="global::System.Collections.Generic.List{ProductionRunBox}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunBox>> List_ProductionRunBox
            => __List_ProductionRunBox ?? __Init_Singleton(ref __List_ProductionRunBox, __Create_List_ProductionRunBox());
        /// <summary>
        /// Builds the shape for List&lt;ProductionRunBox&gt; with the same settings as the other
        /// list shapes. Only the element type and element factory differ.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunBox>> __Create_List_ProductionRunBox()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunBox>, Shared.Common.Entities.ProductionRunBox>
            {
                // Resolves the ProductionRunBox shape through this provider when first requested,
                // rather than when the list shape is created.
                ElementTypeFactory = () => ProductionRunBox,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            };

            // Every call gives a separate new list, so two lists built from this shape never share
            // storage.
            typeShape.DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<Shared.Common.Entities.ProductionRunBox> options) => new global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunBox>();
            typeShape.SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None;
            // Unlike an appender that copies into a new collection, this one keeps the same list
            // object. The ref parameter exists to fit the delegate signature.
            typeShape.GetEnumerable = static (obj) => obj;
            typeShape.Appender = static (ref global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunBox> obj, Shared.Common.Entities.ProductionRunBox value) => { obj.Add(value); return true; };

            typeShape.Rank = 1;
            typeShape.Provider = this;

            return typeShape;
        }

        /// <summary>
        /// Returns a type shape model for the type <see cref="global::System.Collections.Generic.List{ProductionRunProduct}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunProduct>> List_ProductionRunProduct
            => __List_ProductionRunProduct ?? __Init_Singleton(ref __List_ProductionRunProduct, __Create_List_ProductionRunProduct());
        /// <summary>
        /// Builds the shape for List&lt;ProductionRunProduct&gt; and is reached through the
        /// List_ProductionRunProduct property when its cache field is still null.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunProduct>> __Create_List_ProductionRunProduct()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunProduct>, Shared.Common.Entities.ProductionRunProduct>
            {
                // Points to the ProductionRunProduct property of this provider. That property's
                // value is read each time the factory runs.
                ElementTypeFactory = () => ProductionRunProduct,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            };

            typeShape.DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<Shared.Common.Entities.ProductionRunProduct> options) => new global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunProduct>();
            typeShape.SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None;
            // Returns the list unchanged. An empty list yields no elements, and reading a
            // populated list gives its elements from index 0 upward.
            typeShape.GetEnumerable = static (obj) => obj;
            typeShape.Appender = static (ref global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunProduct> obj, Shared.Common.Entities.ProductionRunProduct value) => { obj.Add(value); return true; };

            typeShape.Rank = 1;
            typeShape.Provider = this;

            return typeShape;
        }

        /// <summary>
        /// Returns a type shape model for the type <see cref="global::System.Collections.Generic.List{ProductionRunProductBatch}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunProductBatch>> List_ProductionRunProductBatch
            => __List_ProductionRunProductBatch ?? __Init_Singleton(ref __List_ProductionRunProductBatch, __Create_List_ProductionRunProductBatch());
        /// <summary>
        /// Builds the shape for List&lt;ProductionRunProductBatch&gt;. The list and element type
        /// arguments must stay in step with the delegate parameter types below.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunProductBatch>> __Create_List_ProductionRunProductBatch()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunProductBatch>, Shared.Common.Entities.ProductionRunProductBatch>
            {
                // Deferred like the other element factories, so the ProductionRunProductBatch
                // shape is looked up only when needed.
                ElementTypeFactory = () => ProductionRunProductBatch,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            };

            typeShape.DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<Shared.Common.Entities.ProductionRunProductBatch> options) => new global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunProductBatch>();
            typeShape.SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None;
            typeShape.GetEnumerable = static (obj) => obj;
            // Adds the value as given, with no copy or validation. Appending to an empty list
            // makes Count 1.
            typeShape.Appender = static (ref global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunProductBatch> obj, Shared.Common.Entities.ProductionRunProductBatch value) => { obj.Add(value); return true; };

            typeShape.Rank = 1;
            typeShape.Provider = this;

            return typeShape;
        }

        /// <summary>
        /// Returns a type shape model for the type <see cref="global::System.Collections.Generic.List{ProductionRunSupply}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunSupply>> List_ProductionRunSupply
            => __List_ProductionRunSupply ?? __Init_Singleton(ref __List_ProductionRunSupply, __Create_List_ProductionRunSupply());
        /// <summary>
        /// Builds the shape for List&lt;ProductionRunSupply&gt; and is called through its caching
        /// property like the others.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunSupply>> __Create_List_ProductionRunSupply()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunSupply>, Shared.Common.Entities.ProductionRunSupply>
            {
                ElementTypeFactory = () => ProductionRunSupply,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            };

            // A parameterless List<ProductionRunSupply> starts empty with default capacity, and
            // nothing from the options changes that.
            typeShape.DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<Shared.Common.Entities.ProductionRunSupply> options) => new global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunSupply>();
            typeShape.SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None;
            typeShape.GetEnumerable = static (obj) => obj;
            typeShape.Appender = static (ref global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunSupply> obj, Shared.Common.Entities.ProductionRunSupply value) => { obj.Add(value); return true; };

            typeShape.Rank = 1;
            typeShape.Provider = this;

            return typeShape;
        }

        /// <summary>
        /// Returns a type shape model for the type <see cref="global::System.Collections.Generic.List{ProductionRunSupplyBatch}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunSupplyBatch>> List_ProductionRunSupplyBatch
            => __List_ProductionRunSupplyBatch ?? __Init_Singleton(ref __List_ProductionRunSupplyBatch, __Create_List_ProductionRunSupplyBatch());
        /// <summary>
        /// Builds the shape for List&lt;ProductionRunSupplyBatch&gt;, reached from its caching
        /// property when the backing field is null.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunSupplyBatch>> __Create_List_ProductionRunSupplyBatch()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunSupplyBatch>, Shared.Common.Entities.ProductionRunSupplyBatch>
            {
                ElementTypeFactory = () => ProductionRunSupplyBatch,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            };

            typeShape.DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<Shared.Common.Entities.ProductionRunSupplyBatch> options) => new global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunSupplyBatch>();
            typeShape.SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None;
            typeShape.GetEnumerable = static (obj) => obj;
            // The appender keeps insertion order, so a round trip that enumerates one list and
            // appends into a new one preserves element order.
            typeShape.Appender = static (ref global::System.Collections.Generic.List<Shared.Common.Entities.ProductionRunSupplyBatch> obj, Shared.Common.Entities.ProductionRunSupplyBatch value) => { obj.Add(value); return true; };

            typeShape.Rank = 1;
            typeShape.Provider = this;

            return typeShape;
        }

        /// <summary>
        /// Returns a type shape model for the type <see cref="global::System.Collections.Generic.List{ProductLocationStockSetting}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductLocationStockSetting>> List_ProductLocationStockSetting
            => __List_ProductLocationStockSetting ?? __Init_Singleton(ref __List_ProductLocationStockSetting, __Create_List_ProductLocationStockSetting());
        /// <summary>
        /// Builds the shape for List&lt;ProductLocationStockSetting&gt;. The shape is a fresh
        /// object on each call; sharing comes only from the caching property.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductLocationStockSetting>> __Create_List_ProductLocationStockSetting()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductLocationStockSetting>, Shared.Common.Entities.ProductLocationStockSetting>
            {
                // The element shape comes from this provider's ProductLocationStockSetting
                // property at the time the factory is invoked.
                ElementTypeFactory = () => ProductLocationStockSetting,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            };

            typeShape.DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<Shared.Common.Entities.ProductLocationStockSetting> options) => new global::System.Collections.Generic.List<Shared.Common.Entities.ProductLocationStockSetting>();
            typeShape.SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None;
            typeShape.GetEnumerable = static (obj) => obj;
            typeShape.Appender = static (ref global::System.Collections.Generic.List<Shared.Common.Entities.ProductLocationStockSetting> obj, Shared.Common.Entities.ProductLocationStockSetting value) => { obj.Add(value); return true; };

            typeShape.Rank = 1;
            typeShape.Provider = this;

            return typeShape;
        }

        /// <summary>
        /// Returns a type shape model for the type <see cref="global::System.Collections.Generic.List{ProductPackaging}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductPackaging>> List_ProductPackaging
            => __List_ProductPackaging ?? __Init_Singleton(ref __List_ProductPackaging, __Create_List_ProductPackaging());
        /// <summary>
        /// Builds the shape for List&lt;ProductPackaging&gt; with a mutable strategy, so consumers
        /// fill the list after constructing it rather than passing all elements at once.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductPackaging>> __Create_List_ProductPackaging()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductPackaging>, Shared.Common.Entities.ProductPackaging>
            {
                ElementTypeFactory = () => ProductPackaging,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            };

            typeShape.DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<Shared.Common.Entities.ProductPackaging> options) => new global::System.Collections.Generic.List<Shared.Common.Entities.ProductPackaging>();
            // No comparer support, so a consumer cannot ask this shape's constructor for a list
            // ordered or keyed by a custom comparer.
            typeShape.SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None;
            typeShape.GetEnumerable = static (obj) => obj;
            typeShape.Appender = static (ref global::System.Collections.Generic.List<Shared.Common.Entities.ProductPackaging> obj, Shared.Common.Entities.ProductPackaging value) => { obj.Add(value); return true; };

            typeShape.Rank = 1;
            typeShape.Provider = this;

            return typeShape;
        }

        /// <summary>
        /// Returns a type shape model for the type <see cref="global::System.Collections.Generic.List{ProductPackagingLine}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductPackagingLine>> List_ProductPackagingLine
            => __List_ProductPackagingLine ?? __Init_Singleton(ref __List_ProductPackagingLine, __Create_List_ProductPackagingLine());
        /// <summary>
        /// Builds the shape for List&lt;ProductPackagingLine&gt;. Its element factory, constructor
        /// and appender all use ProductPackagingLine as the element type.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductPackagingLine>> __Create_List_ProductPackagingLine()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductPackagingLine>, Shared.Common.Entities.ProductPackagingLine>
            {
                ElementTypeFactory = () => ProductPackagingLine,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            };

            typeShape.DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<Shared.Common.Entities.ProductPackagingLine> options) => new global::System.Collections.Generic.List<Shared.Common.Entities.ProductPackagingLine>();
            typeShape.SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None;
            typeShape.GetEnumerable = static (obj) => obj;
            // Because Add always succeeds here, a consumer never sees a false return from this
            // appender.
            typeShape.Appender = static (ref global::System.Collections.Generic.List<Shared.Common.Entities.ProductPackagingLine> obj, Shared.Common.Entities.ProductPackagingLine value) => { obj.Add(value); return true; };

            typeShape.Rank = 1;
            typeShape.Provider = this;

            return typeShape;
        }

        /// <summary>
        /// Returns a type shape model for the type <see cref="global::System.Collections.Generic.List{ProductSupplier}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductSupplier>> List_ProductSupplier
            => __List_ProductSupplier ?? __Init_Singleton(ref __List_ProductSupplier, __Create_List_ProductSupplier());
        /// <summary>
        /// Builds the shape for List&lt;ProductSupplier&gt; following the same steps as every other
        /// list shape in this provider.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductSupplier>> __Create_List_ProductSupplier()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<Shared.Common.Entities.ProductSupplier>, Shared.Common.Entities.ProductSupplier>
            {
                // Reads the ProductSupplier shape from this provider on demand, keeping list and
                // element shapes tied to one provider.
                ElementTypeFactory = () => ProductSupplier,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
            };

            typeShape.DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<Shared.Common.Entities.ProductSupplier> options) => new global::System.Collections.Generic.List<Shared.Common.Entities.ProductSupplier>();
            typeShape.SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None;
            typeShape.GetEnumerable = static (obj) => obj;
            typeShape.Appender = static (ref global::System.Collections.Generic.List<Shared.Common.Entities.ProductSupplier> obj, Shared.Common.Entities.ProductSupplier value) => { obj.Add(value); return true; };

            typeShape.Rank = 1;
            typeShape.Provider = this;

            // The returned shape carries its provider link and all delegates. The
            // List_ProductSupplier property passes it to __Init_Singleton with the backing field.
            return typeShape;
        }
    }
}
