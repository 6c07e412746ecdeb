/*
 * Describes a fixed set of types (nullable Guid, integer and enum types, the OperationType record,
 * its OperationTypeCode enum and PackagingMaterialAllocation) as PolyType shapes that are built
 * lazily and cached per provider instance. Each public shape property returns its backing field if
 * set; otherwise it builds the shape with the matching __Create method and stores it through
 * __Init_Singleton. Shapes point at one another by reading this provider's properties. Nullable
 * shapes use the Guid, Int32 and enum properties. OperationType's property list uses
 * OperationTypeCode, String and Boolean, and the enum shape uses Int32.
 */
namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;

    using Shared.Common.Entities;
    using Shared.Common.Enums;
    using Shared.Common.ValueObjects;
    using System.Reflection;

    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    internal sealed partial class TypeShapeProvider_QR : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// These get-only shapes are the leaves the built shapes depend on. They are read through
        /// this provider when a factory or property list runs, not when a nullable or record shape
        /// is first created.
        /// </summary>
        public ITypeShape<bool> Boolean { get; }
        public ITypeShape<global::System.Guid> Guid { get; }
        public ITypeShape<global::Shared.Common.Enums.InfeedTypeCode> InfeedTypeCode { get; }
        public ITypeShape<int> Int32 { get; }
        public ITypeShape<long> Int64 { get; }
        public ITypeShape<global::Shared.Common.Enums.StockMovementType> StockMovementType { get; }
        public ITypeShape<string> String { get; }
        /// <summary>
        /// Stays null until Nullable_Guid is first read; after that it holds the shape returned by
        /// __Init_Singleton.
        /// </summary>
        private ITypeShape<global::System.Nullable<global::System.Guid>>? __Nullable_Guid;
        /// <summary>
        /// The ?? only short-circuits once the field is set. On a first read,
        /// __Create_Nullable_Guid runs before __Init_Singleton is called, so two threads reading at
        /// once can each build a shape, and __Init_Singleton decides which one the field keeps.
        /// </summary>
        public ITypeShape<global::System.Nullable<global::System.Guid>> Nullable_Guid => __Nullable_Guid ?? __Init_Singleton(ref __Nullable_Guid, __Create_Nullable_Guid());

        private ITypeShape<global::System.Nullable<global::System.Guid>> __Create_Nullable_Guid()
        {
            // The optional shape lets a consumer build and take apart Guid? without reflection.
            // NoneConstructor yields null and SomeConstructor wraps a Guid. Deconstructor reports
            // presence: for null it sets element to an empty Guid and returns false; for a value
            // it returns that Guid and true.
            var _wrapper = new SourceGenOptionalTypeShape<global::System.Nullable<global::System.Guid>, global::System.Guid>
            {
                // This is an instance lambda rather than a static one because it reads this
                // provider's Guid property, and it does so only when a consumer asks for the
                // element shape.
                ElementTypeFactory = () => Guid,
                NoneConstructor = static () => default,
                SomeConstructor = static t => t,
                Deconstructor = static (global::System.Nullable<global::System.Guid> option, out global::System.Guid element) => { element = option.GetValueOrDefault(); return option.HasValue; }
            };
            // Links the wrapper back to this provider, so later shape lookups made from it resolve
            // against the same cached instances.
            _wrapper.Provider = this;

            return _wrapper;
        }

        private ITypeShape<global::System.Nullable<global::Shared.Common.Enums.InfeedTypeCode>>? __Nullable_InfeedTypeCode;
        public ITypeShape<global::System.Nullable<global::Shared.Common.Enums.InfeedTypeCode>> Nullable_InfeedTypeCode => __Nullable_InfeedTypeCode ?? __Init_Singleton(ref __Nullable_InfeedTypeCode, __Create_Nullable_InfeedTypeCode());

        private ITypeShape<global::System.Nullable<global::Shared.Common.Enums.InfeedTypeCode>> __Create_Nullable_InfeedTypeCode()
        {
            // Same optional pattern for the nullable InfeedTypeCode enum. Deconstructing null
            // gives the enum's default value, the one with numeric value zero, together with
            // false.
            var _wrapper = new SourceGenOptionalTypeShape<global::System.Nullable<global::Shared.Common.Enums.InfeedTypeCode>, global::Shared.Common.Enums.InfeedTypeCode>
            {
                ElementTypeFactory = () => InfeedTypeCode,
                NoneConstructor = static () => default,
                SomeConstructor = static t => t,
                Deconstructor = static (global::System.Nullable<global::Shared.Common.Enums.InfeedTypeCode> option, out global::Shared.Common.Enums.InfeedTypeCode element) => { element = option.GetValueOrDefault(); return option.HasValue; }
            };
            _wrapper.Provider = this;

            return _wrapper;
        }

        private ITypeShape<global::System.Nullable<int>>? __Nullable_Int32;
        public ITypeShape<global::System.Nullable<int>> Nullable_Int32 => __Nullable_Int32 ?? __Init_Singleton(ref __Nullable_Int32, __Create_Nullable_Int32());

        private ITypeShape<global::System.Nullable<int>> __Create_Nullable_Int32()
        {
            // Optional shape for int?. For example, a null option deconstructs to element 0 and
            // false, and 5 deconstructs to 5 and true, so callers must check the returned flag
            // rather than the element.
            var _wrapper = new SourceGenOptionalTypeShape<global::System.Nullable<int>, int>
            {
                ElementTypeFactory = () => Int32,
                NoneConstructor = static () => default,
                SomeConstructor = static t => t,
                Deconstructor = static (global::System.Nullable<int> option, out int element) => { element = option.GetValueOrDefault(); return option.HasValue; }
            };
            _wrapper.Provider = this;

            return _wrapper;
        }

        private ITypeShape<global::System.Nullable<long>>? __Nullable_Int64;
        public ITypeShape<global::System.Nullable<long>> Nullable_Int64 => __Nullable_Int64 ?? __Init_Singleton(ref __Nullable_Int64, __Create_Nullable_Int64());

        private ITypeShape<global::System.Nullable<long>> __Create_Nullable_Int64()
        {
            // Optional shape for long?, built the same way as the int? shape, with Int64 as the
            // element shape.
            var _wrapper = new SourceGenOptionalTypeShape<global::System.Nullable<long>, long>
            {
                ElementTypeFactory = () => Int64,
                NoneConstructor = static () => default,
                SomeConstructor = static t => t,
                Deconstructor = static (global::System.Nullable<long> option, out long element) => { element = option.GetValueOrDefault(); return option.HasValue; }
            };
            _wrapper.Provider = this;

            return _wrapper;
        }

        private ITypeShape<global::System.Nullable<global::Shared.Common.Enums.StockMovementType>>? __Nullable_StockMovementType;
        public ITypeShape<global::System.Nullable<global::Shared.Common.Enums.StockMovementType>> Nullable_StockMovementType => __Nullable_StockMovementType ?? __Init_Singleton(ref __Nullable_StockMovementType, __Create_Nullable_StockMovementType());

        private ITypeShape<global::System.Nullable<global::Shared.Common.Enums.StockMovementType>> __Create_Nullable_StockMovementType()
        {
            // Optional shape for the nullable StockMovementType enum; its element shape is the
            // StockMovementType property.
            var _wrapper = new SourceGenOptionalTypeShape<global::System.Nullable<global::Shared.Common.Enums.StockMovementType>, global::Shared.Common.Enums.StockMovementType>
            {
                ElementTypeFactory = () => StockMovementType,
                NoneConstructor = static () => default,
                SomeConstructor = static t => t,
                Deconstructor = static (global::System.Nullable<global::Shared.Common.Enums.StockMovementType> option, out global::Shared.Common.Enums.StockMovementType element) => { element = option.GetValueOrDefault(); return option.HasValue; }
            };
            _wrapper.Provider = this;

            return _wrapper;
        }

        private ITypeShape<global::Shared.Common.ValueObjects.OperationType>? __OperationType;
        public ITypeShape<global::Shared.Common.ValueObjects.OperationType> OperationType => __OperationType ?? __Init_Singleton(ref __OperationType, __Create_OperationType());

        private ITypeShape<global::Shared.Common.ValueObjects.OperationType> __Create_OperationType()
        {
            // OperationType is described only by its properties; no ConstructorFactory is set, so
            // this shape offers no way to create instances. IsRecordType marks it as a record.
            var _wrapper = new SourceGenObjectTypeShape<global::Shared.Common.ValueObjects.OperationType>
            {
                PropertiesFactory = __CreateProperties_OperationType,
                IsRecordType = true
            };
            _wrapper.Provider = this;

            return _wrapper;
        }

        /// <summary>
        /// Builds a new array on each call. Position gives the order Code = 0, Name = 1,
        /// CanBeUsedInPackSpec = 2, which consumers can use to order members.
        /// </summary>
        private IPropertyShape[] __CreateProperties_OperationType() =>
        [
            new SourceGenPropertyShape<global::Shared.Common.ValueObjects.OperationType, global::Shared.Common.Enums.OperationTypeCode>
            {
                Position = 0,
                Name = "Code",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.ValueObjects.OperationType>)OperationType,
                PropertyType = OperationTypeCode,
                Getter = static (ref global::Shared.Common.ValueObjects.OperationType obj) => obj.Code,
                MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.OperationType).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Enums.OperationTypeCode), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.ValueObjects.OperationType, string>
            {
                // Name is typed string and uses the provider's String shape. It is also flagged
                // non-nullable, so serializers may treat a null here as a contract breach.
                Position = 1,
                Name = "Name",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.ValueObjects.OperationType>)OperationType,
                PropertyType = String,
                Getter = static (ref global::Shared.Common.ValueObjects.OperationType obj) => obj.Name,
                MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.OperationType).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.ValueObjects.OperationType, bool>
            {
                // The last member, a plain bool mapped to the Boolean shape.
                Position = 2,
                Name = "CanBeUsedInPackSpec",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.ValueObjects.OperationType>)OperationType,
                PropertyType = Boolean,
                Getter = static (ref global::Shared.Common.ValueObjects.OperationType obj) => obj.CanBeUsedInPackSpec,
                MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.OperationType).GetProperty("CanBeUsedInPackSpec", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        ];

        private ITypeShape<global::Shared.Common.Enums.OperationTypeCode>? __OperationTypeCode;
        public ITypeShape<global::Shared.Common.Enums.OperationTypeCode> OperationTypeCode => __OperationTypeCode ?? __Init_Singleton(ref __OperationTypeCode, __Create_OperationTypeCode());

        private ITypeShape<global::Shared.Common.Enums.OperationTypeCode> __Create_OperationTypeCode()
        {
            // The enum shape pairs OperationTypeCode with int as its underlying type. The member
            // table is built eagerly inside this create call, while the underlying shape is
            // fetched lazily through the lambda.
            var _wrapper = new SourceGenEnumTypeShape<global::Shared.Common.Enums.OperationTypeCode, int>
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_OperationTypeCode()
            };
            _wrapper.Provider = this;

            return _wrapper;
        }

        /// <summary>
        /// Maps each member name to its numeric value, listed alphabetically rather than by value.
        /// Values 0 through 9 each occur once, so a value-to-name lookup is unambiguous; for
        /// example "Incoming" maps to 0 and "ProductionOut" to 9.
        /// </summary>
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_OperationTypeCode() => new global::System.Collections.Generic.Dictionary<string, int> { ["Adjustment"] = 5, ["External"] = 3, ["Hatchery"] = 4, ["Incoming"] = 0, ["Internal"] = 2, ["Outgoing"] = 1, ["PackagingConversion"] = 6, ["Production"] = 7, ["ProductionIn"] = 8, ["ProductionOut"] = 9 };

        /// <summary>
        /// Cache for the entity shape, populated on first read like the other backing fields.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>? __PackagingMaterialAllocation;
        public ITypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation> PackagingMaterialAllocation => __PackagingMaterialAllocation ?? __Init_Singleton(ref __PackagingMaterialAllocation, __Create_PackagingMaterialAllocation());

        private ITypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation> __Create_PackagingMaterialAllocation()
        {
            // Unlike OperationType, this object shape has both a property list and a constructor
            // factory, so consumers can construct instances as well as read them.
            var _wrapper = new SourceGenObjectTypeShape<global::Shared.Common.Entities.PackagingMaterialAllocation>
            {
                PropertiesFactory = __CreateProperties_PackagingMaterialAllocation,
                ConstructorFactory = __CreateConstructor_PackagingMaterialAllocation
            };
            // Ties the entity shape to this provider, like the other wrappers, before it is handed
            // to __Init_Singleton.
            _wrapper.Provider = this;

            return _wrapper;
        }

    }
}
