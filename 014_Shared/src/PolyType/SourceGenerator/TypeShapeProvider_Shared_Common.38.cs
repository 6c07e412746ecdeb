#pragma warning disable CS0612 // Type or member is obsolete
#pragma warning disable CS0618 // Type or member is obsolete
#pragma warning disable CS0162 // Unreachable code

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds and returns a new array on each call, because the collection expression allocates
        /// a fresh one every time. Callers that need a stable list should keep the result rather
        /// than call again. Array index and Position agree for every entry, from 0 through 23, so a
        /// consumer may order the properties by either. While it fills the array, the method reads
        /// the provider members InventoryFilter, Nullable_DateTime, Nullable_Guid, List_Guid,
        /// String, Nullable_Boolean and Boolean, so those must be usable at the time of the call.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_InventoryFilter()
        {
            // The collection expression targets IPropertyShape[]. Each typed
            // SourceGenPropertyShape<InventoryFilter, T> is stored through that interface, which
            // lets the differing value types (DateTime?, Guid?, List<Guid>, string, bool? and
            // bool) sit in one array. To add a property, insert an entry and keep the Position
            // numbers contiguous with the array order.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.DateTime?>
                {
                    // StartDate is a nullable DateTime, so the getter can return null and the
                    // setter accepts null. The DeclaringType cast runs while the array is built;
                    // if the InventoryFilter member did not hold an object shape, an
                    // InvalidCastException would surface here. The reflection lookup passes the
                    // exact return type DateTime? and an empty parameter-type array. It therefore
                    // matches only a non-indexed property with that name and type, and returns
                    // null if the property is renamed or retyped.
                    Position = 0,
                    Name = "StartDate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_DateTime,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).StartDate,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).StartDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("StartDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.DateTime?>
                {
                    // EndDate uses the same Nullable_DateTime object as StartDate and
                    // MinLayingDate, so whatever that shape carries applies to all three. The
                    // setter takes obj by ref, but the cast yields the same reference. Assigning
                    // EndDate therefore changes the instance the caller passed in.
                    Position = 1,
                    Name = "EndDate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_DateTime,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).EndDate,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).EndDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("EndDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Guid?>
                {
                    // DocumentId is a single optional Guid, typed Guid? and described by
                    // Nullable_Guid; null stands apart from every Guid value because the getter
                    // returns the nullable as it is. The Getter and Setter lambdas are static and
                    // capture nothing, so no closure is allocated for them. Each one only casts
                    // obj and touches the property.
                    Position = 2,
                    Name = "DocumentId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).DocumentId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).DocumentId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("DocumentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // ProductIds is the first of several List<Guid> properties that all reuse the
                    // List_Guid type shape. Neither this entry nor any later list entry is marked
                    // non-nullable. A null list is therefore a value these shapes allow alongside
                    // an empty one, and code reading these properties must handle both.
                    Position = 3,
                    Name = "ProductIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).ProductIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).ProductIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("ProductIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // ProductPackagingIds follows the same pattern as ProductIds: the same
                    // List_Guid shape, a public getter and setter, and a reflection lookup keyed
                    // by name and the exact List<Guid> type. The setter passes the whole list to
                    // the property's setter in a single assignment.
                    Position = 4,
                    Name = "ProductPackagingIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).ProductPackagingIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).ProductPackagingIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("ProductPackagingIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Guid?>
                {
                    // BuildingId returns to a single optional Guid through Nullable_Guid, placed
                    // between list entries. Position follows array order rather than grouping by
                    // type, so reordering entries without renumbering them would make Position and
                    // index disagree.
                    Position = 5,
                    Name = "BuildingId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).BuildingId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).BuildingId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("BuildingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // LocationIds is a List<Guid> and pairs by name with ExcludedLocationIds at
                    // position 13; both use the List_Guid shape and the same accessor pattern.
                    // When copying either entry for a new list, change the name in all four places
                    // it appears: Name, Getter, Setter and the GetProperty string.
                    Position = 6,
                    Name = "LocationIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).LocationIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).LocationIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("LocationIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // HandlingUnitIds holds a list of Guids, while HasHandlingUnit at position 20
                    // is a separate nullable bool, and nothing in these shapes links the two.
                    // IsGetterPublic and IsSetterPublic are both true here, as they are for every
                    // entry in this array.
                    Position = 7,
                    Name = "HandlingUnitIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).HandlingUnitIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).HandlingUnitIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("HandlingUnitIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // ProductionBatchIds, like the other lists, depends on its type being stated
                    // consistently. If the property's type changed, this entry's generic type
                    // argument, the PropertyType reference and the typeof inside the GetProperty
                    // lookup would all have to change together. Otherwise the lookup returns null
                    // or the accessors stop compiling.
                    Position = 8,
                    Name = "ProductionBatchIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).ProductionBatchIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).ProductionBatchIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("ProductionBatchIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, string>
                {
                    // LotCodeSearch is a string without the non-nullable flags, unlike
                    // EggProducerCode below, so null is allowed for both reading and writing. Here
                    // DeclaringType is assigned before Name. Object-initializer assignments run in
                    // written order, but none depends on another, so the order does not change the
                    // result.
                    Position = 9,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    Name = "LotCodeSearch",
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).LotCodeSearch,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).LotCodeSearch = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("LotCodeSearch", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Guid?>
                {
                    // LotId is a Guid? and LotCode at position 11 is a string. They are described
                    // as separate properties, and nothing in these shapes ties one to the other.
                    Position = 10,
                    Name = "LotId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).LotId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).LotId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("LotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, string>
                {
                    // LotCode, like LotCodeSearch, reuses the String type shape and leaves the
                    // nullability flags unset. The lookup requires typeof(string) as the return
                    // type; string has no separate nullable form, so only the flags set this
                    // string apart from EggProducerCode.
                    Position = 11,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    Name = "LotCode",
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).LotCode,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).LotCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("LotCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Guid?>
                {
                    // OutputLotId is another single optional Guid described by Nullable_Guid. Its
                    // MemberInfoFactory is a static lambda, so GetProperty runs only when a
                    // consumer invokes the factory. Building this array performs no reflection for
                    // this entry or for any other.
                    Position = 12,
                    Name = "OutputLotId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).OutputLotId,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).OutputLotId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("OutputLotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // ExcludedLocationIds is a List<Guid> like LocationIds. The shapes record only
                    // how to read and write each list, not how an exclusion list and an inclusion
                    // list combine.
                    Position = 13,
                    Name = "ExcludedLocationIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).ExcludedLocationIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).ExcludedLocationIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("ExcludedLocationIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, string>
                {
                    // EggProducerCode is the only string entry marked with IsGetterNonNullable and
                    // IsSetterNonNullable, so its shape reports that reading does not yield null
                    // and writing expects a non-null value. LotCodeSearch and LotCode lack both
                    // flags, so consumers that check these flags can treat this string differently
                    // from those two.
                    Position = 14,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    Name = "EggProducerCode",
                    PropertyType = String,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).EggProducerCode,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).EggProducerCode = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("EggProducerCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // ExcludedIds is a List<Guid> looked up by its own name string, separate from
                    // ExcludedLocationIds at position 13. A typo in either string would make only
                    // that entry's MemberInfoFactory return null, while its getter and setter
                    // still compile against the real property.
                    Position = 15,
                    Name = "ExcludedIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).ExcludedIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).ExcludedIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("ExcludedIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // ProductTypeIds is another List_Guid entry. Renaming the C# property breaks
                    // the Getter and Setter at compile time, but the Name string and the
                    // GetProperty string are plain literals and stay unchanged unless edited too.
                    Position = 16,
                    Name = "ProductTypeIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).ProductTypeIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).ProductTypeIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("ProductTypeIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // EggDefectIds is a list of Guids, and HasDefect at position 18 is a nullable
                    // bool. Both names mention defects, but the shapes keep them as independent
                    // properties, each with its own position, accessors and lookup.
                    Position = 17,
                    Name = "EggDefectIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).EggDefectIds,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).EggDefectIds = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("EggDefectIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Boolean?>
                {
                    // HasDefect is a bool? described by the Nullable_Boolean shape, so it has
                    // three states: true, false and null. The getter returns the nullable value
                    // directly, so null is never turned into false on the way out.
                    Position = 18,
                    Name = "HasDefect",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).HasDefect,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).HasDefect = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("HasDefect", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Boolean?>
                {
                    // HasOperationalUom shares Nullable_Boolean with HasDefect and
                    // HasHandlingUnit; these three entries differ only in name and position.
                    // Appending a similar property means copying one of them and giving it
                    // Position 24, after the last entry.
                    Position = 19,
                    Name = "HasOperationalUom",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).HasOperationalUom,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).HasOperationalUom = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("HasOperationalUom", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.Boolean?>
                {
                    // HasHandlingUnit is the last of the three nullable bool entries. The lookup
                    // asks for the return type Boolean?, which is the same type as bool? written
                    // another way, so it matches a property declared with either spelling.
                    Position = 20,
                    Name = "HasHandlingUnit",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).HasHandlingUnit,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).HasHandlingUnit = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("HasHandlingUnit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, bool>
                {
                    // IncludeVirtual is a plain bool using the Boolean shape rather than
                    // Nullable_Boolean, so it holds only true or false. For that reason it carries
                    // IsGetterNonNullable and IsSetterNonNullable. The setter delegate's value
                    // parameter is bool, so null cannot be passed through it.
                    Position = 21,
                    Name = "IncludeVirtual",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Boolean,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).IncludeVirtual,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).IncludeVirtual = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("IncludeVirtual", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, bool>
                {
                    // IncludeTransit mirrors IncludeVirtual: a non-nullable bool with the Boolean
                    // type shape and both nullability flags set. On a filter where it was never
                    // assigned, the value is false unless the InventoryFilter type gives it
                    // another default.
                    Position = 22,
                    Name = "IncludeTransit",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Boolean,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).IncludeTransit,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).IncludeTransit = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("IncludeTransit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Filters.InventoryFilter, global::System.DateTime?>
                {
                    // MinLayingDate is the last entry, at Position 23, so the array holds 24
                    // property shapes in all. It reuses Nullable_DateTime like StartDate and
                    // EndDate, and null is allowed both when reading and when writing.
                    Position = 23,
                    Name = "MinLayingDate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_DateTime,
                    Getter = static obj => ((global::Shared.Common.Filters.InventoryFilter)obj).MinLayingDate,
                    Setter = static (ref obj, value) => ((global::Shared.Common.Filters.InventoryFilter)obj).MinLayingDate = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Filters.InventoryFilter).GetProperty("MinLayingDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            ];
        }
    }
}
