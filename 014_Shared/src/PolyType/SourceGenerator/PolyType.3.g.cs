namespace PolyType.SourceGenerator;

using global::PolyType.Abstractions;
using global::PolyType.SourceGenModel;

internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
{
    private IPropertyShape[] __CreateProperties_PaginatedResult_HandlingUnitType() =>
    [
        new SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>, int>
        {
            Position = 0,
            Name = "TotalItems",
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>>)PaginatedResult_HandlingUnitType,
            PropertyType = Int32,
            Getter = static obj => obj.TotalItems,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null)!,
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>, int>
        {
            Position = 1,
            Name = "PageSize",
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>>)PaginatedResult_HandlingUnitType,
            PropertyType = Int32,
            Getter = static obj => obj.PageSize,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null)!,
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>, int>
        {
            Position = 2,
            Name = "TotalPages",
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>>)PaginatedResult_HandlingUnitType,
            PropertyType = Int32,
            Getter = static obj => obj.TotalPages,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null)!,
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>, int>
        {
            Position = 3,
            Name = "CurrentPage",
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>>)PaginatedResult_HandlingUnitType,
            PropertyType = Int32,
            Getter = static obj => obj.CurrentPage,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null)!,
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>, global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>>
        {
            Position = 4,
            Name = "Items",
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>>)PaginatedResult_HandlingUnitType,
            PropertyType = List_HandlingUnitType,
            Getter = static obj => obj.Items,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>), global::System.Type.EmptyTypes, null)!,
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
    ];

    private IConstructorShape __CreateConstructor_PaginatedResult_HandlingUnitType() => new SourceGenConstructorShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>, SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)>>
    {
        DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>>)PaginatedResult_HandlingUnitType,
        ParametersFactory = __CreateConstructorParameters_PaginatedResult_HandlingUnitType,
        ArgumentStateConstructor = static () => new(default, 5, 1ul),
            ParameterizedConstructor = ((ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)> state) => new global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>() { Items = state.Value.Item1, TotalItems = state.Value.Item2, PageSize = state.Value.Item3, TotalPages = state.Value.Item4, CurrentPage = state.Value.Item5 }),
        MethodBaseFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null)!,
        IsPublic = true,
    };

    private IParameterShape[] __CreateConstructorParameters_PaginatedResult_HandlingUnitType() =>
    [
        new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>>
        {
            Position = 0,
            Name = "Items",
            ParameterType = List_HandlingUnitType,
            Kind = ParameterKind.MemberInitializer,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            DefaultValue = null!,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>), global::System.Type.EmptyTypes, null)!,
            Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)> state) => state.Value.Item1,
            Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)> state, global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType> value) => state.Value.Item1 = value,
        },
        new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)>, int>
        {
            Position = 1,
            Name = "TotalItems",
            ParameterType = Int32,
            Kind = ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null)!,
            Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)> state) => state.Value.Item2,
            Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)> state, int value) => state.Value.Item2 = value,
        },
        new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)>, int>
        {
            Position = 2,
            Name = "PageSize",
            ParameterType = Int32,
            Kind = ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null)!,
            Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)> state) => state.Value.Item3,
            Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)> state, int value) => state.Value.Item3 = value,
        },
        new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)>, int>
        {
            Position = 3,
            Name = "TotalPages",
            ParameterType = Int32,
            Kind = ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null)!,
            Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)> state) => state.Value.Item4,
            Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)> state, int value) => state.Value.Item4 = value,
        },
        new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)>, int>
        {
            Position = 4,
            Name = "CurrentPage",
            ParameterType = Int32,
            Kind = ParameterKind.MemberInitializer,
            IsNonNullable = true,
            IsPublic = true,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null)!,
            Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)> state) => state.Value.Item5,
            Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>, int, int, int, int)> state, int value) => state.Value.Item5 = value,
        },
    ];

    private static void __SetAccessor_PaginatedResult_HandlingUnitType_TotalItems(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType> obj, int value) => (__SetAccessor_PaginatedResult_HandlingUnitType_TotalItems_Delegate ??= __CreateSetAccessor_PaginatedResult_HandlingUnitType_TotalItems())(obj, value);

    private static void __SetAccessor_PaginatedResult_HandlingUnitType_PageSize(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType> obj, int value) => (__SetAccessor_PaginatedResult_HandlingUnitType_PageSize_Delegate ??= __CreateSetAccessor_PaginatedResult_HandlingUnitType_PageSize())(obj, value);

    private static void __SetAccessor_PaginatedResult_HandlingUnitType_TotalPages(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType> obj, int value) => (__SetAccessor_PaginatedResult_HandlingUnitType_TotalPages_Delegate ??= __CreateSetAccessor_PaginatedResult_HandlingUnitType_TotalPages())(obj, value);

    private static void __SetAccessor_PaginatedResult_HandlingUnitType_CurrentPage(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType> obj, int value) => (__SetAccessor_PaginatedResult_HandlingUnitType_CurrentPage_Delegate ??= __CreateSetAccessor_PaginatedResult_HandlingUnitType_CurrentPage())(obj, value);

    private static void __SetAccessor_PaginatedResult_HandlingUnitType_Items(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.HandlingUnitType> obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType> value) => (__SetAccessor_PaginatedResult_HandlingUnitType_Items_Delegate ??= __CreateSetAccessor_PaginatedResult_HandlingUnitType_Items())(obj, value);

    public ITypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>> PaginatedResult_Location => __PaginatedResult_Location ?? this.__Init_Singleton(ref __PaginatedResult_Location, __Create_PaginatedResult_Location());

    private ITypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>> __Create_PaginatedResult_Location() => new SourceGenObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>>
    {
        PropertiesFactory = __CreateProperties_PaginatedResult_Location,
        ConstructorFactory = __CreateConstructor_PaginatedResult_Location,
        Provider = this,
    };

    private IPropertyShape[] __CreateProperties_PaginatedResult_Location() =>
    [
        new SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int>
        {
            Position = 0,
            Name = "TotalItems",
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>>)PaginatedResult_Location,
            PropertyType = Int32,
            Getter = static obj => obj.TotalItems,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null)!,
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int>
        {
            Position = 1,
            Name = "PageSize",
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>>)PaginatedResult_Location,
            PropertyType = Int32,
            Getter = static obj => obj.PageSize,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null)!,
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int>
        {
            Position = 2,
            Name = "TotalPages",
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>>)PaginatedResult_Location,
            PropertyType = Int32,
            Getter = static obj => obj.TotalPages,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null)!,
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>, int>
        {
            Position = 3,
            Name = "CurrentPage",
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>>)PaginatedResult_Location,
            PropertyType = Int32,
            Getter = static obj => obj.CurrentPage,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null)!,
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
        new SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>>
        {
            Position = 4,
            Name = "Items",
            DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>>)PaginatedResult_Location,
            PropertyType = List_Location,
            Getter = static obj => obj.Items,
            MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Location>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Location>), global::System.Type.EmptyTypes, null)!,
            IsGetterPublic = true,
            IsGetterNonNullable = true,
        },
    ];
}
