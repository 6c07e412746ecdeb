namespace PolyType.SourceGenerator
{
    using System.Collections.Generic;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.ReflectionProvider;
    using PolyType.SourceGenModel;
    
    
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        public ITypeShape<global::Shared.Common.Entities.EggGraderEquipment> EggGraderEquipment { get; }

        public ITypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable> EggGraderEquipmentConsumable { get; }

        public ITypeShape<global::Shared.Common.Entities.EggGraderLayingHouse> EggGraderLayingHouse { get; }

        public ITypeShape<global::Shared.Common.Entities.EggGraderProduct> EggGraderProduct { get; }

        public ITypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping> EggGraderProductionSystemMapping { get; }

        public ITypeShape<global::Shared.Common.Entities.EggGraderProductMapping> EggGraderProductMapping { get; }

        public ITypeShape<global::Shared.Common.Entities.EggGraderType> EggGraderType { get; }

        public ITypeShape<global::Shared.Common.Entities.EggProducerSite> EggProducerSite { get; }

        public ITypeShape<global::Shared.Common.Entities.EggProductionSystem> EggProductionSystem { get; }

        public ITypeShape<global::Shared.Common.Entities.EggSize> EggSize { get; }

        public ITypeShape<global::Shared.Common.Entities.Employee> Employee { get; }

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>>? __List_EggGraderEquipment;

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>> List_EggGraderEquipment => __List_EggGraderEquipment ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>>>(ref __List_EggGraderEquipment, __Create_List_EggGraderEquipment());

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>> __Create_List_EggGraderEquipment()
        {
            var shape = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>, global::Shared.Common.Entities.EggGraderEquipment>()
            {
                ElementTypeFactory = () => EggGraderEquipment,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = __DefaultOf_List_EggGraderEquipment.__DefaultConstructor ??= new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.EggGraderEquipment, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>>(static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggGraderEquipment> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>()),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment> obj) => obj,
                Appender = __DefaultOf_List_EggGraderEquipment.__ListAppender ??= new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment>, global::Shared.Common.Entities.EggGraderEquipment>(static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipment> collection, global::Shared.Common.Entities.EggGraderEquipment value) => ((global::System.Collections.Generic.ICollection<global::Shared.Common.Entities.EggGraderEquipment>)collection).Add(value)),
                Rank = 1,
            };

            shape.Provider = this;
            return shape;
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>>? __List_EggGraderEquipmentConsumable;

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>> List_EggGraderEquipmentConsumable => __List_EggGraderEquipmentConsumable ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>>>(ref __List_EggGraderEquipmentConsumable, __Create_List_EggGraderEquipmentConsumable());

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>> __Create_List_EggGraderEquipmentConsumable()
        {
            var shape = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>, global::Shared.Common.Entities.EggGraderEquipmentConsumable>()
            {
                ElementTypeFactory = () => EggGraderEquipmentConsumable,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = __DefaultOf_List_EggGraderEquipmentConsumable.__DefaultConstructor ??= new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.EggGraderEquipmentConsumable, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>>(static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggGraderEquipmentConsumable> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>()),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable> obj) => obj,
                Appender = __DefaultOf_List_EggGraderEquipmentConsumable.__ListAppender ??= new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>, global::Shared.Common.Entities.EggGraderEquipmentConsumable>(static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable> collection, global::Shared.Common.Entities.EggGraderEquipmentConsumable value) => ((global::System.Collections.Generic.ICollection<global::Shared.Common.Entities.EggGraderEquipmentConsumable>)collection).Add(value)),
                Rank = 1,
            };

            shape.Provider = this;
            return shape;
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>>? __List_EggGraderLayingHouse;

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>> List_EggGraderLayingHouse => __List_EggGraderLayingHouse ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>>>(ref __List_EggGraderLayingHouse, __Create_List_EggGraderLayingHouse());

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>> __Create_List_EggGraderLayingHouse()
        {
            var shape = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>, global::Shared.Common.Entities.EggGraderLayingHouse>()
            {
                ElementTypeFactory = () => EggGraderLayingHouse,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = __DefaultOf_List_EggGraderLayingHouse.__DefaultConstructor ??= new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.EggGraderLayingHouse, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>>(static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggGraderLayingHouse> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>()),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse> obj) => obj,
                Appender = __DefaultOf_List_EggGraderLayingHouse.__ListAppender ??= new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse>, global::Shared.Common.Entities.EggGraderLayingHouse>(static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderLayingHouse> collection, global::Shared.Common.Entities.EggGraderLayingHouse value) => ((global::System.Collections.Generic.ICollection<global::Shared.Common.Entities.EggGraderLayingHouse>)collection).Add(value)),
                Rank = 1,
            };

            shape.Provider = this;
            return shape;
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>>? __List_EggGraderProduct;

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>> List_EggGraderProduct => __List_EggGraderProduct ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>>>(ref __List_EggGraderProduct, __Create_List_EggGraderProduct());

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>> __Create_List_EggGraderProduct()
        {
            var shape = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>, global::Shared.Common.Entities.EggGraderProduct>()
            {
                ElementTypeFactory = () => EggGraderProduct,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = __DefaultOf_List_EggGraderProduct.__DefaultConstructor ??= new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.EggGraderProduct, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>>(static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggGraderProduct> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>()),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct> obj) => obj,
                Appender = __DefaultOf_List_EggGraderProduct.__ListAppender ??= new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct>, global::Shared.Common.Entities.EggGraderProduct>(static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProduct> collection, global::Shared.Common.Entities.EggGraderProduct value) => ((global::System.Collections.Generic.ICollection<global::Shared.Common.Entities.EggGraderProduct>)collection).Add(value)),
                Rank = 1,
            };

            shape.Provider = this;
            return shape;
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductionSystemMapping>>? __List_EggGraderProductionSystemMapping;

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductionSystemMapping>> List_EggGraderProductionSystemMapping => __List_EggGraderProductionSystemMapping ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductionSystemMapping>>>(ref __List_EggGraderProductionSystemMapping, __Create_List_EggGraderProductionSystemMapping());

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductionSystemMapping>> __Create_List_EggGraderProductionSystemMapping()
        {
            var shape = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductionSystemMapping>, global::Shared.Common.Entities.EggGraderProductionSystemMapping>()
            {
                ElementTypeFactory = () => EggGraderProductionSystemMapping,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = __DefaultOf_List_EggGraderProductionSystemMapping.__DefaultConstructor ??= new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.EggGraderProductionSystemMapping, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductionSystemMapping>>(static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggGraderProductionSystemMapping> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductionSystemMapping>()),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductionSystemMapping> obj) => obj,
                Appender = __DefaultOf_List_EggGraderProductionSystemMapping.__ListAppender ??= new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductionSystemMapping>, global::Shared.Common.Entities.EggGraderProductionSystemMapping>(static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductionSystemMapping> collection, global::Shared.Common.Entities.EggGraderProductionSystemMapping value) => ((global::System.Collections.Generic.ICollection<global::Shared.Common.Entities.EggGraderProductionSystemMapping>)collection).Add(value)),
                Rank = 1,
            };

            shape.Provider = this;
            return shape;
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>>? __List_EggGraderProductMapping;

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>> List_EggGraderProductMapping => __List_EggGraderProductMapping ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>>>(ref __List_EggGraderProductMapping, __Create_List_EggGraderProductMapping());

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>> __Create_List_EggGraderProductMapping()
        {
            var shape = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>, global::Shared.Common.Entities.EggGraderProductMapping>()
            {
                ElementTypeFactory = () => EggGraderProductMapping,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = __DefaultOf_List_EggGraderProductMapping.__DefaultConstructor ??= new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.EggGraderProductMapping, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>>(static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggGraderProductMapping> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>()),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping> obj) => obj,
                Appender = __DefaultOf_List_EggGraderProductMapping.__ListAppender ??= new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>, global::Shared.Common.Entities.EggGraderProductMapping>(static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping> collection, global::Shared.Common.Entities.EggGraderProductMapping value) => ((global::System.Collections.Generic.ICollection<global::Shared.Common.Entities.EggGraderProductMapping>)collection).Add(value)),
                Rank = 1,
            };

            shape.Provider = this;
            return shape;
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderType>>? __List_EggGraderType;

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderType>> List_EggGraderType => __List_EggGraderType ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderType>>>(ref __List_EggGraderType, __Create_List_EggGraderType());

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderType>> __Create_List_EggGraderType()
        {
            var shape = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderType>, global::Shared.Common.Entities.EggGraderType>()
            {
                ElementTypeFactory = () => EggGraderType,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = __DefaultOf_List_EggGraderType.__DefaultConstructor ??= new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.EggGraderType, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderType>>(static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggGraderType> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderType>()),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderType> obj) => obj,
                Appender = __DefaultOf_List_EggGraderType.__ListAppender ??= new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderType>, global::Shared.Common.Entities.EggGraderType>(static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderType> collection, global::Shared.Common.Entities.EggGraderType value) => ((global::System.Collections.Generic.ICollection<global::Shared.Common.Entities.EggGraderType>)collection).Add(value)),
                Rank = 1,
            };

            shape.Provider = this;
            return shape;
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>>? __List_EggProducerSite;

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>> List_EggProducerSite => __List_EggProducerSite ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>>>(ref __List_EggProducerSite, __Create_List_EggProducerSite());

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>> __Create_List_EggProducerSite()
        {
            var shape = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>, global::Shared.Common.Entities.EggProducerSite>()
            {
                ElementTypeFactory = () => EggProducerSite,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = __DefaultOf_List_EggProducerSite.__DefaultConstructor ??= new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.EggProducerSite, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>>(static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggProducerSite> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>()),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite> obj) => obj,
                Appender = __DefaultOf_List_EggProducerSite.__ListAppender ??= new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>, global::Shared.Common.Entities.EggProducerSite>(static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite> collection, global::Shared.Common.Entities.EggProducerSite value) => ((global::System.Collections.Generic.ICollection<global::Shared.Common.Entities.EggProducerSite>)collection).Add(value)),
                Rank = 1,
            };

            shape.Provider = this;
            return shape;
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>>? __List_EggProductionSystem;

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>> List_EggProductionSystem => __List_EggProductionSystem ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>>>(ref __List_EggProductionSystem, __Create_List_EggProductionSystem());

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>> __Create_List_EggProductionSystem()
        {
            var shape = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>, global::Shared.Common.Entities.EggProductionSystem>()
            {
                ElementTypeFactory = () => EggProductionSystem,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = __DefaultOf_List_EggProductionSystem.__DefaultConstructor ??= new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.EggProductionSystem, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>>(static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggProductionSystem> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>()),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem> obj) => obj,
                Appender = __DefaultOf_List_EggProductionSystem.__ListAppender ??= new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>, global::Shared.Common.Entities.EggProductionSystem>(static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem> collection, global::Shared.Common.Entities.EggProductionSystem value) => ((global::System.Collections.Generic.ICollection<global::Shared.Common.Entities.EggProductionSystem>)collection).Add(value)),
                Rank = 1,
            };

            shape.Provider = this;
            return shape;
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggSize>>? __List_EggSize;

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggSize>> List_EggSize => __List_EggSize ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggSize>>>(ref __List_EggSize, __Create_List_EggSize());

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggSize>> __Create_List_EggSize()
        {
            var shape = new SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggSize>, global::Shared.Common.Entities.EggSize>()
            {
                ElementTypeFactory = () => EggSize,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = __DefaultOf_List_EggSize.__DefaultConstructor ??= new global::PolyType.Abstractions.MutableCollectionConstructor<global::Shared.Common.Entities.EggSize, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggSize>>(static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Shared.Common.Entities.EggSize> options) => new global::System.Collections.Generic.List<global::Shared.Common.Entities.EggSize>()),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Shared.Common.Entities.EggSize> obj) => obj,
                Appender = __DefaultOf_List_EggSize.__ListAppender ??= new global::PolyType.Abstractions.EnumerableAppender<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggSize>, global::Shared.Common.Entities.EggSize>(static (ref global::System.Collections.Generic.List<global::Shared.Common.Entities.EggSize> collection, global::Shared.Common.Entities.EggSize value) => ((global::System.Collections.Generic.ICollection<global::Shared.Common.Entities.EggSize>)collection).Add(value)),
                Rank = 1,
            };

            shape.Provider = this;
            return shape;
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Employee>>? __List_Employee;

        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Employee>> List_Employee => __List_Employee ?? __Init_Singleton<ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Employee>>>(ref __List_Employee, __Create_List_Employee());
    }
}
