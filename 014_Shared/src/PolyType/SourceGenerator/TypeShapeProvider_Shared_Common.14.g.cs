#nullable enable annotations

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using PolyType;
using PolyType.Abstractions;
using PolyType.ReflectionProvider;
using PolyType.SourceGenModel;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private ITypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>> __Create_PaginatedResult_Terminal()
        {
            var objectShape = new SourceGenObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>>
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_Terminal,
                ConstructorFactory = __CreateConstructor_PaginatedResult_Terminal,
            };
        
            objectShape.Provider = this;
            return objectShape;
        }

        private IPropertyShape[] __CreateProperties_PaginatedResult_Terminal()
        {
            return
            [
                new SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>, int>
                {
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>>)PaginatedResult_Terminal,
                    PropertyType = Int32,
                    Getter = static (ref global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal> obj) => obj.TotalItems,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>).GetProperty("TotalItems", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>, int>
                {
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>>)PaginatedResult_Terminal,
                    PropertyType = Int32,
                    Getter = static (ref global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal> obj) => obj.PageSize,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>).GetProperty("PageSize", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>, int>
                {
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>>)PaginatedResult_Terminal,
                    PropertyType = Int32,
                    Getter = static (ref global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal> obj) => obj.TotalPages,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>).GetProperty("TotalPages", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>, int>
                {
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>>)PaginatedResult_Terminal,
                    PropertyType = Int32,
                    Getter = static (ref global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal> obj) => obj.CurrentPage,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>).GetProperty("CurrentPage", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>
                {
                    Position = 4,
                    Name = "Items",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>>)PaginatedResult_Terminal,
                    PropertyType = List_Terminal,
                    Getter = static (ref global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal> obj) => obj.Items,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>).GetProperty("Items", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            ];
        }

        private static void __SetAccessor_PaginatedResult_Terminal_TotalItems(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Terminal_TotalItems_Delegate ??= static (obj, value) => obj.TotalItems = value)(obj, value);
        }

        private static void __SetAccessor_PaginatedResult_Terminal_PageSize(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Terminal_PageSize_Delegate ??= static (obj, value) => obj.PageSize = value)(obj, value);
        }

        private static void __SetAccessor_PaginatedResult_Terminal_TotalPages(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Terminal_TotalPages_Delegate ??= static (obj, value) => obj.TotalPages = value)(obj, value);
        }

        private static void __SetAccessor_PaginatedResult_Terminal_CurrentPage(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Terminal_CurrentPage_Delegate ??= static (obj, value) => obj.CurrentPage = value)(obj, value);
        }

        private static void __SetAccessor_PaginatedResult_Terminal_Items(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal> obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> value)
        {
            (__SetAccessor_PaginatedResult_Terminal_Items_Delegate ??= static (obj, value) => obj.Items = value)(obj, value);
        }

        private IConstructorShape __CreateConstructor_PaginatedResult_Terminal()
        {
            return new SourceGenConstructorShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>, SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>>
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>>)PaginatedResult_Terminal,
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_Terminal,
                ArgumentStateConstructor = () => new SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>(default, 5, 1),
                ParameterizedConstructor = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> state) => { var result = new global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>() { Items = state.Arguments.Items }; result.TotalItems = state.Arguments.TotalItems; result.PageSize = state.Arguments.PageSize; result.TotalPages = state.Arguments.TotalPages; result.CurrentPage = state.Arguments.CurrentPage; return result; },
                MethodBaseFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>).GetConstructor(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        private IParameterShape[] __CreateConstructorParameters_PaginatedResult_Terminal()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>
                {
                    Position = 0,
                    Name = "Items",
                    ParameterType = List_Terminal,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> state) => state.Arguments.Items,
                    Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> state, global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> value) => state.Arguments.Items = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>).GetProperty("Items", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> state) => state.Arguments.TotalItems,
                    Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> state, int value) => state.Arguments.TotalItems = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>).GetProperty("TotalItems", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> state) => state.Arguments.PageSize,
                    Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> state, int value) => state.Arguments.PageSize = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>).GetProperty("PageSize", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> state) => state.Arguments.TotalPages,
                    Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> state, int value) => state.Arguments.TotalPages = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>).GetProperty("TotalPages", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> state) => state.Arguments.CurrentPage,
                    Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> state, int value) => state.Arguments.CurrentPage = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>).GetProperty("CurrentPage", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
            ];
        }

        public ITypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>> PaginatedResult_Terminal => __PaginatedResult_Terminal ?? __Init_Singleton(ref __PaginatedResult_Terminal, __Create_PaginatedResult_Terminal());

        public ITypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>> PaginatedResult_TerminalTemplate => __PaginatedResult_TerminalTemplate ?? __Init_Singleton(ref __PaginatedResult_TerminalTemplate, __Create_PaginatedResult_TerminalTemplate());
        private ITypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>> __Create_PaginatedResult_TerminalTemplate()
        {
            var objectShape = new SourceGenObjectTypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>>
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_TerminalTemplate,
                ConstructorFactory = __CreateConstructor_PaginatedResult_TerminalTemplate,
            };
        
            objectShape.Provider = this;
            return objectShape;
        }

        private static void __SetAccessor_PaginatedResult_Supplier_PageSize(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Supplier> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Supplier_PageSize_Delegate ??= static (obj, value) => obj.PageSize = value)(obj, value);
        }

        private static void __SetAccessor_PaginatedResult_Supplier_TotalPages(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Supplier> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Supplier_TotalPages_Delegate ??= static (obj, value) => obj.TotalPages = value)(obj, value);
        }

        private static void __SetAccessor_PaginatedResult_Supplier_CurrentPage(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Supplier> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Supplier_CurrentPage_Delegate ??= static (obj, value) => obj.CurrentPage = value)(obj, value);
        }

        private static void __SetAccessor_PaginatedResult_Supplier_Items(global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Supplier> obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.Supplier> value)
        {
            (__SetAccessor_PaginatedResult_Supplier_Items_Delegate ??= static (obj, value) => obj.Items = value)(obj, value);
        }
    }
}
