/*
 * Describes LotFilter, and parts of LotType and Lot, to PolyType as object shapes, so callers
 * working through ITypeShape can build these objects and read or write their members through
 * static lambdas, with reflection used only inside the member info and method base factories. Each
 * type shape is built on the first read of its public property and cached in a backing field.
 * Building a shape only stores its properties and constructor factories as delegates, which run
 * when the shape asks for them. Those factories read the cached shape back as the declaring type
 * and point at sibling shapes such as List_Guid, Nullable_Guid and String on this provider.
 */
namespace PolyType.SourceGenerator
{
    using global::PolyType.SourceGenModel;
    using global::PolyType.Abstractions;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Once the backing field is set, the ?? returns it without building anything. On the first
        /// read the field is null, so __Create_LotFilter runs and its result goes to
        /// __Init_Singleton by ref to be stored. Because the candidate is built as an argument
        /// before __Init_Singleton is called, two threads that read at the same time may each build
        /// one, and __Init_Singleton decides which one is kept.
        /// </summary>
        public ITypeShape<global::Shared.Common.Filters.LotFilter> LotFilter { get => this.__LotFilter ?? this.__Init_Singleton<ITypeShape<global::Shared.Common.Filters.LotFilter>>(ref this.__LotFilter, this.__Create_LotFilter()); }
        /// <summary>
        /// Builds a LotFilter shape without touching its members. The factories are stored as
        /// method-group delegates rather than called here, so nothing in this method reads
        /// this.LotFilter while that shape is still being created.
        /// </summary>
        private ITypeShape<global::Shared.Common.Filters.LotFilter> __Create_LotFilter()
        {
            var __ctorShap = new SourceGenObjectTypeShape<global::Shared.Common.Filters.LotFilter>
            {
                // Both factories cast this.LotFilter back to IObjectTypeShape. That cast holds
                // only because the object built here is a SourceGenObjectTypeShape, so changing
                // the shape's class would break them.
                PropertiesFactory = this.__CreateProperties_LotFilter,
                ConstructorFactory = this.__CreateConstructor_LotFilter,
            };

            // Provider is set after the initializer, on the same object that is returned. This
            // links the shape back to this provider, where its sibling shapes are defined.
            __ctorShap.Provider = this;
            return __ctorShap;
        }

        /// <summary>
        /// Returns a new array on each call, one entry per LotFilter property, 12 in all. Each
        /// entry pairs a name with the sibling shape of its value type and with static getter and
        /// setter lambdas. Those lambdas cast the by-ref object to LotFilter and read or assign the
        /// property directly.
        /// </summary>
        private IPropertyShape[] __CreateProperties_LotFilter() =>
        [
            new SourceGenPropertyShape<global::Shared.Common.Filters.LotFilter, global::System.Collections.Generic.List<global::System.Guid>>
            {
                // Position follows array order from 0, so the last of the 12 entries,
                // TradeLotCodeSearch, is 11. Adding a property in the middle means renumbering
                // every later entry. MemberInfoFactory asks GetProperty for a public or non-public
                // instance property with exactly this name, this return type and no index
                // parameters, and it runs only when member info is requested.
                Position = 0,
                Name = "LotTypeIds",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.LotFilter>)this.LotFilter,
                PropertyType = this.List_Guid,
                Getter = static (ref obj) => ((global::Shared.Common.Filters.LotFilter)obj).LotTypeIds,
                Setter = static (ref obj, value) => ((global::Shared.Common.Filters.LotFilter)obj).LotTypeIds = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LotFilter).GetProperty("LotTypeIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Filters.LotFilter, global::System.Nullable<global::System.Guid>>
            {
                // The value type is Nullable<Guid>, so PropertyType uses Nullable_Guid rather than
                // a plain Guid shape. The shape passed must match the second generic argument of
                // SourceGenPropertyShape.
                Position = 1,
                Name = "ProductId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.LotFilter>)this.LotFilter,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => ((global::Shared.Common.Filters.LotFilter)obj).ProductId,
                Setter = static (ref obj, value) => ((global::Shared.Common.Filters.LotFilter)obj).ProductId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LotFilter).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Filters.LotFilter, global::System.Nullable<global::System.Guid>>
            {
                Position = 2,
                Name = "SeriesId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.LotFilter>)this.LotFilter,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => ((global::Shared.Common.Filters.LotFilter)obj).SeriesId,
                Setter = static (ref obj, value) => ((global::Shared.Common.Filters.LotFilter)obj).SeriesId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LotFilter).GetProperty("SeriesId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Filters.LotFilter, global::System.Nullable<global::System.Guid>>
            {
                Position = 3,
                Name = "PackingCenterLocationId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.LotFilter>)this.LotFilter,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => ((global::Shared.Common.Filters.LotFilter)obj).PackingCenterLocationId,
                Setter = static (ref obj, value) => ((global::Shared.Common.Filters.LotFilter)obj).PackingCenterLocationId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LotFilter).GetProperty("PackingCenterLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Filters.LotFilter, global::System.Nullable<global::System.DateTime>>
            {
                // ProductionDate is a Nullable<DateTime>. Its setter stores whatever value it is
                // given, so setting null clears the date on the filter. The ! on value only quiets
                // the compiler.
                Position = 4,
                Name = "ProductionDate",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.LotFilter>)this.LotFilter,
                PropertyType = this.Nullable_DateTime,
                Getter = static (ref obj) => ((global::Shared.Common.Filters.LotFilter)obj).ProductionDate,
                Setter = static (ref obj, value) => ((global::Shared.Common.Filters.LotFilter)obj).ProductionDate = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LotFilter).GetProperty("ProductionDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.DateTime>), System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Filters.LotFilter, string>
            {
                // Unlike Code, CodeSearch, TradeLotCode and TradeLotCodeSearch, this string entry
                // sets neither IsGetterNonNullable nor IsSetterNonNullable. Its value is therefore
                // described as nullable both ways.
                Position = 5,
                Name = "EggProducerCode",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.LotFilter>)this.LotFilter,
                PropertyType = this.String,
                Getter = static (ref obj) => ((global::Shared.Common.Filters.LotFilter)obj).EggProducerCode,
                Setter = static (ref obj, value) => ((global::Shared.Common.Filters.LotFilter)obj).EggProducerCode = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LotFilter).GetProperty("EggProducerCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Filters.LotFilter, string>
            {
                // Code is flagged non-nullable for both its getter and its setter. The setter
                // lambda itself does no null check, since value! only suppresses the compiler
                // warning and a null still reaches the property.
                Position = 6,
                Name = "Code",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.LotFilter>)this.LotFilter,
                PropertyType = this.String,
                Getter = static (ref obj) => ((global::Shared.Common.Filters.LotFilter)obj).Code,
                Setter = static (ref obj, value) => ((global::Shared.Common.Filters.LotFilter)obj).Code = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LotFilter).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Filters.LotFilter, string>
            {
                Position = 7,
                Name = "CodeSearch",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.LotFilter>)this.LotFilter,
                PropertyType = this.String,
                Getter = static (ref obj) => ((global::Shared.Common.Filters.LotFilter)obj).CodeSearch,
                Setter = static (ref obj, value) => ((global::Shared.Common.Filters.LotFilter)obj).CodeSearch = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LotFilter).GetProperty("CodeSearch", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Filters.LotFilter, global::System.Nullable<long>>
            {
                // SequenceNumber is declared as long?, which is why it pairs with Nullable_Int64.
                // Its PropertyType must change along with the declared type, or the shape no
                // longer matches the property.
                Position = 8,
                Name = "SequenceNumber",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.LotFilter>)this.LotFilter,
                PropertyType = this.Nullable_Int64,
                Getter = static (ref obj) => ((global::Shared.Common.Filters.LotFilter)obj).SequenceNumber,
                Setter = static (ref obj, value) => ((global::Shared.Common.Filters.LotFilter)obj).SequenceNumber = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LotFilter).GetProperty("SequenceNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<long>), System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Filters.LotFilter, global::System.Nullable<global::System.Guid>>
            {
                // TradeLotId follows the same Nullable<Guid> pattern as ProductId, SeriesId and
                // PackingCenterLocationId, so these four entries share the one Nullable_Guid
                // sibling shape.
                Position = 9,
                Name = "TradeLotId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.LotFilter>)this.LotFilter,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => ((global::Shared.Common.Filters.LotFilter)obj).TradeLotId,
                Setter = static (ref obj, value) => ((global::Shared.Common.Filters.LotFilter)obj).TradeLotId = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LotFilter).GetProperty("TradeLotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Filters.LotFilter, string>
            {
                Position = 10,
                Name = "TradeLotCode",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.LotFilter>)this.LotFilter,
                PropertyType = this.String,
                Getter = static (ref obj) => ((global::Shared.Common.Filters.LotFilter)obj).TradeLotCode,
                Setter = static (ref obj, value) => ((global::Shared.Common.Filters.LotFilter)obj).TradeLotCode = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LotFilter).GetProperty("TradeLotCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Filters.LotFilter, string>
            {
                Position = 11,
                Name = "TradeLotCodeSearch",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.LotFilter>)this.LotFilter,
                PropertyType = this.String,
                Getter = static (ref obj) => ((global::Shared.Common.Filters.LotFilter)obj).TradeLotCodeSearch,
                Setter = static (ref obj, value) => ((global::Shared.Common.Filters.LotFilter)obj).TradeLotCodeSearch = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.LotFilter).GetProperty("TradeLotCodeSearch", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), System.Type.EmptyTypes, null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];

        /// <summary>
        /// Describes construction of LotFilter as a call to its parameterless constructor.
        /// EmptyArgumentState means no arguments are gathered before that call, and the properties
        /// are filled afterwards through the setters above.
        /// </summary>
        private IConstructorShape __CreateConstructor_LotFilter() =>
            new SourceGenConstructorShape<global::Shared.Common.Filters.LotFilter, EmptyArgumentState>
            {
                // MethodBaseFactory looks up the instance constructor with no parameters, public
                // or non-public, through reflection. It runs only when a caller asks for it, while
                // DefaultConstructor calls new directly.
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Filters.LotFilter>)this.LotFilter,
                DefaultConstructor = static () => new global::Shared.Common.Filters.LotFilter(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Filters.LotFilter).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, System.Type.EmptyTypes)!,
                IsPublic = true,
            };

        /// <summary>
        /// Uses the same lazy cache as LotFilter: the ?? returns the stored shape when there is
        /// one, and otherwise __Create_LotType builds a candidate that __Init_Singleton stores
        /// through the ref to __LotType.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.LotType> LotType { get => this.__LotType ?? this.__Init_Singleton<ITypeShape<global::Shared.Common.Entities.LotType>>(ref this.__LotType, this.__Create_LotType()); }
        private ITypeShape<global::Shared.Common.Entities.LotType> __Create_LotType()
        {
            // The properties and constructor factories for LotType are bound here only as
            // delegates. Neither is called until the shape requests its members or its
            // constructor.
            var __ctorShap = new SourceGenObjectTypeShape<global::Shared.Common.Entities.LotType>
            {
                PropertiesFactory = this.__CreateProperties_LotType,
                ConstructorFactory = this.__CreateConstructor_LotType,
            };

            // As with LotFilter, the provider link is set on the finished object before it is
            // returned, so the LotType shape can reach its sibling shapes.
            __ctorShap.Provider = this;
            return __ctorShap;
        }

        /// <summary>
        /// Each of these static factories returns a fresh one-element array holding a new
        /// NotMappedAttribute, with IsInherited false, for one Lot member. Callers therefore get a
        /// separate attribute instance on each call.
        /// </summary>
        private static SourceGenAttributeInfo[] __AttributeFactory_Lot_HasEggProductionSystem() =>
        [
            new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }
        ];

        private static SourceGenAttributeInfo[] __AttributeFactory_Lot_HasEggProducerCode() =>
        [
            new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }
        ];

        private static SourceGenAttributeInfo[] __AttributeFactory_Lot_HasLayDate() =>
        [
            new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }
        ];

        private static SourceGenAttributeInfo[] __AttributeFactory_Lot_HasProductionDate() =>
        [
            new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }
        ];

        private static SourceGenAttributeInfo[] __AttributeFactory_Lot_HasBestBeforeDate() =>
        [
            new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }
        ];

        /// <summary>
        /// The Is...Required group mirrors the Has... group above it: five members each, and every
        /// one of the ten factories carries only NotMappedAttribute.
        /// </summary>
        private static SourceGenAttributeInfo[] __AttributeFactory_Lot_IsEggProductionSystemRequired() =>
        [
            new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }
        ];

        private static SourceGenAttributeInfo[] __AttributeFactory_Lot_IsEggProducerCodeRequired() =>
        [
            new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }
        ];

        private static SourceGenAttributeInfo[] __AttributeFactory_Lot_IsLayDateRequired() =>
        [
            new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }
        ];

        private static SourceGenAttributeInfo[] __AttributeFactory_Lot_IsProductionDateRequired() =>
        [
            new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }
        ];

        private static SourceGenAttributeInfo[] __AttributeFactory_Lot_IsBestBeforeDateRequired() =>
        [
            new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }
        ];

        /// <summary>
        /// Builds the Lot constructor shape the same way as LotFilter's, with a parameterless
        /// constructor and EmptyArgumentState. The difference is that the declaring type comes from
        /// this.Lot.
        /// </summary>
        private IConstructorShape __CreateConstructor_Lot() =>
            new SourceGenConstructorShape<global::Shared.Common.Entities.Lot, EmptyArgumentState>
            {
                // The cast to IObjectTypeShape needs this.Lot to be an object shape.
                // DefaultConstructor creates a Lot with new, and MethodBaseFactory fetches the
                // matching parameterless constructor through reflection only when asked.
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Lot>)this.Lot,
                DefaultConstructor = static () => new global::Shared.Common.Entities.Lot(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Lot).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, System.Type.EmptyTypes)!,
                IsPublic = true,
            };
    }
}
