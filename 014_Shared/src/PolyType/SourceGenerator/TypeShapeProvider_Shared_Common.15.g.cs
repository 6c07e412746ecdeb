#nullable enable annotations

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_TerminalTemplate()
        {
            return
            [
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>, int>
                {
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>>)PaginatedResult_TerminalTemplate,
                    PropertyType = Int32,
                    Getter = static obj => obj.TotalItems,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>, int>
                {
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>>)PaginatedResult_TerminalTemplate,
                    PropertyType = Int32,
                    Getter = static obj => obj.PageSize,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>, int>
                {
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>>)PaginatedResult_TerminalTemplate,
                    PropertyType = Int32,
                    Getter = static obj => obj.TotalPages,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>, int>
                {
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>>)PaginatedResult_TerminalTemplate,
                    PropertyType = Int32,
                    Getter = static obj => obj.CurrentPage,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>>
                {
                    Position = 4,
                    Name = "Items",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>>)PaginatedResult_TerminalTemplate,
                    PropertyType = List_TerminalTemplate,
                    Getter = static obj => obj.Items,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            ];
        }

        private PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_TerminalTemplate()
        {
            return new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>, PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>, int, int, int, int)>>
            {
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>>)PaginatedResult_TerminalTemplate,
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_TerminalTemplate,
                ArgumentStateConstructor = static () => new(default, 5, 1u),
                ParameterizedConstructor = static (ref state) =>
                {
                    var obj = new global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>();
                    __SetAccessor_PaginatedResult_TerminalTemplate_Items(obj, state.Arg0);
                    if (state.IsArgumentSet(1)) __SetAccessor_PaginatedResult_TerminalTemplate_TotalItems(obj, state.Arg1);
                    if (state.IsArgumentSet(2)) __SetAccessor_PaginatedResult_TerminalTemplate_PageSize(obj, state.Arg2);
                    if (state.IsArgumentSet(3)) __SetAccessor_PaginatedResult_TerminalTemplate_TotalPages(obj, state.Arg3);
                    if (state.IsArgumentSet(4)) __SetAccessor_PaginatedResult_TerminalTemplate_CurrentPage(obj, state.Arg4);
                    return obj;
                },
                MethodBaseFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        private PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_TerminalTemplate()
        {
            return
            [
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>, int, int, int, int)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>>
                {
                    Position = 0,
                    Name = "Items",
                    ParameterType = List_TerminalTemplate,
                    Kind = PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>, int, int, int, int)>, int>
                {
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = Int32,
                    Kind = PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg1,
                    Setter = static (ref state, value) => state.Arg1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>, int, int, int, int)>, int>
                {
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = Int32,
                    Kind = PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg2,
                    Setter = static (ref state, value) => state.Arg2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>, int, int, int, int)>, int>
                {
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = Int32,
                    Kind = PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg3,
                    Setter = static (ref state, value) => state.Arg3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>, int, int, int, int)>, int>
                {
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = Int32,
                    Kind = PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg4,
                    Setter = static (ref state, value) => state.Arg4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
            ];
        }

        private static void __SetAccessor_PaginatedResult_TerminalTemplate_TotalItems(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate> obj, int value)
        {
            (__SetAccessor_PaginatedResult_TerminalTemplate_TotalItems_Delegate ??= __SetAccessor_PaginatedResult_TerminalTemplate_TotalItems_Method())(obj, value);
        }

        private static void __SetAccessor_PaginatedResult_TerminalTemplate_PageSize(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate> obj, int value)
        {
            (__SetAccessor_PaginatedResult_TerminalTemplate_PageSize_Delegate ??= __SetAccessor_PaginatedResult_TerminalTemplate_PageSize_Method())(obj, value);
        }

        private static void __SetAccessor_PaginatedResult_TerminalTemplate_TotalPages(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate> obj, int value)
        {
            (__SetAccessor_PaginatedResult_TerminalTemplate_TotalPages_Delegate ??= __SetAccessor_PaginatedResult_TerminalTemplate_TotalPages_Method())(obj, value);
        }

        private static void __SetAccessor_PaginatedResult_TerminalTemplate_CurrentPage(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate> obj, int value)
        {
            (__SetAccessor_PaginatedResult_TerminalTemplate_CurrentPage_Delegate ??= __SetAccessor_PaginatedResult_TerminalTemplate_CurrentPage_Method())(obj, value);
        }

        private static void __SetAccessor_PaginatedResult_TerminalTemplate_Items(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate> obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate> value)
        {
            (__SetAccessor_PaginatedResult_TerminalTemplate_Items_Delegate ??= __SetAccessor_PaginatedResult_TerminalTemplate_Items_Method())(obj, value);
        }

        public ITypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>> PaginatedResult_TradeLot => __PaginatedResult_TradeLot ?? __Init_Singleton(ref __PaginatedResult_TradeLot, __Create_PaginatedResult_TradeLot());

        private ITypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>> __Create_PaginatedResult_TradeLot()
        {
            return new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>>
            {
                Provider = this,
                PropertiesFactory = __CreateProperties_PaginatedResult_TradeLot,
                ConstructorFactory = __CreateConstructor_PaginatedResult_TradeLot,
            };
        }

        private PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_TradeLot()
        {
            return
            [
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>, int>
                {
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>>)PaginatedResult_TradeLot,
                    PropertyType = Int32,
                    Getter = static obj => obj.TotalItems,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>, int>
                {
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>>)PaginatedResult_TradeLot,
                    PropertyType = Int32,
                    Getter = static obj => obj.PageSize,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>, int>
                {
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>>)PaginatedResult_TradeLot,
                    PropertyType = Int32,
                    Getter = static obj => obj.TotalPages,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>, int>
                {
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>>)PaginatedResult_TradeLot,
                    PropertyType = Int32,
                    Getter = static obj => obj.CurrentPage,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>, global::System.Collections.Generic.List<global::Shared.Common.Entities.TradeLot>>
                {
                    Position = 4,
                    Name = "Items",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>>)PaginatedResult_TradeLot,
                    PropertyType = List_TradeLot,
                    Getter = static obj => obj.Items,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.TradeLot>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            ];
        }
    }
}
