namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        public ITypeShape<string[]> Array_String { get; }
        public ITypeShape<bool> Boolean { get; }
        public ITypeShape<global::System.DateTime> DateTime { get; }
        public ITypeShape<global::System.Guid> Guid { get; }
        public ITypeShape<global::Shared.Common.Interfaces.IApiHub> IApiHub { get; }
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>> List_Terminal { get; }
        public ITypeShape<string> String { get; }
        public ITypeShape<global::Shared.Common.Entities.Terminal> Terminal { get; }
        public ITypeShape<global::Shared.Common.Filters.TerminalFilter> TerminalFilter { get; }
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_338()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
    {
            new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)>, global::System.Guid>
            {
                Position = 0,
                Name = "id",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static state => state.Arguments.id,
                Setter = static (ref state, value) => state.Arguments.id = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]) }, null)?.GetParameters()[0],
            },
            new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)>, string[]>
            {
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = (string[])null,
                Getter = static state => state.Arguments.includes,
                Setter = static (ref state, value) => state.Arguments.includes = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]) }, null)?.GetParameters()[1],
            },
    };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_339_Terminal_FindByCodeAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(string? code, string[] includes)>, global::Shared.Common.Entities.Terminal>
            {
                Name = "Terminal_FindByCodeAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Terminal,
                ParametersFactory = __CreateMethodParameters_IApiHub_339,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_FindByCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string), typeof(string[]) }, null),
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(string? code, string[] includes)>((default, default), 2, 1uL),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref PolyType.SourceGenModel.SmallArgumentState<(string? code, string[] includes)> state) => target.Terminal_FindByCodeAsync(state.Arguments.code, state.Arguments.includes),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_339()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
    {
            new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(string? code, string[] includes)>, string>
            {
                Position = 0,
                Name = "code",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = (string)null,
                Getter = static state => state.Arguments.code,
                Setter = static (ref state, value) => state.Arguments.code = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_FindByCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string), typeof(string[]) }, null)?.GetParameters()[0],
            },
            new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(string? code, string[] includes)>, string[]>
            {
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = (string[])null,
                Getter = static state => state.Arguments.includes,
                Setter = static (ref state, value) => state.Arguments.includes = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_FindByCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string), typeof(string[]) }, null)?.GetParameters()[1],
            },
    };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_340_Terminal_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(string? search, global::Shared.Common.Filters.TerminalFilter? filter, string[] includes, bool includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>
            {
                Name = "Terminal_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Terminal,
                ParametersFactory = __CreateMethodParameters_IApiHub_340,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(string[]), typeof(bool) }, null),
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(string? search, global::Shared.Common.Filters.TerminalFilter? filter, string[] includes, bool includeDeleted)>((default, default, default, default), 4, 0uL),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref PolyType.SourceGenModel.SmallArgumentState<(string? search, global::Shared.Common.Filters.TerminalFilter? filter, string[] includes, bool includeDeleted)> state) => target.Terminal_GetAllAsync(state.Arguments.search, state.Arguments.filter, state.Arguments.includes, state.Arguments.includeDeleted),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_340()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
    {
            new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(string? search, global::Shared.Common.Filters.TerminalFilter? filter, string[] includes, bool includeDeleted)>, string>
            {
                Position = 0,
                Name = "search",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = (string)null,
                Getter = static state => state.Arguments.search,
                Setter = static (ref state, value) => state.Arguments.search = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(string[]), typeof(bool) }, null)?.GetParameters()[0],
            },
            new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(string? search, global::Shared.Common.Filters.TerminalFilter? filter, string[] includes, bool includeDeleted)>, global::Shared.Common.Filters.TerminalFilter>
            {
                Position = 1,
                Name = "filter",
                ParameterType = TerminalFilter,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = (global::Shared.Common.Filters.TerminalFilter)null,
                Getter = static state => state.Arguments.filter,
                Setter = static (ref state, value) => state.Arguments.filter = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(string[]), typeof(bool) }, null)?.GetParameters()[1],
            },
            new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(string? search, global::Shared.Common.Filters.TerminalFilter? filter, string[] includes, bool includeDeleted)>, string[]>
            {
                Position = 2,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = (string[])null,
                Getter = static state => state.Arguments.includes,
                Setter = static (ref state, value) => state.Arguments.includes = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(string[]), typeof(bool) }, null)?.GetParameters()[2],
            },
            new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(string? search, global::Shared.Common.Filters.TerminalFilter? filter, string[] includes, bool includeDeleted)>, bool>
            {
                Position = 3,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static state => state.Arguments.includeDeleted,
                Setter = static (ref state, value) => state.Arguments.includeDeleted = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(string[]), typeof(bool) }, null)?.GetParameters()[3],
            },
    };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_341_Terminal_GetByTerminalTypeCodeAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(string? terminalTypeCode, string[] includes)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>
            {
                Name = "Terminal_GetByTerminalTypeCodeAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Terminal,
                ParametersFactory = __CreateMethodParameters_IApiHub_341,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetByTerminalTypeCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string), typeof(string[]) }, null),
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(string? terminalTypeCode, string[] includes)>((default, default), 2, 1uL),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref PolyType.SourceGenModel.SmallArgumentState<(string? terminalTypeCode, string[] includes)> state) => target.Terminal_GetByTerminalTypeCodeAsync(state.Arguments.terminalTypeCode, state.Arguments.includes),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_341()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
    {
            new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(string? terminalTypeCode, string[] includes)>, string>
            {
                Position = 0,
                Name = "terminalTypeCode",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = (string)null,
                Getter = static state => state.Arguments.terminalTypeCode,
                Setter = static (ref state, value) => state.Arguments.terminalTypeCode = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetByTerminalTypeCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string), typeof(string[]) }, null)?.GetParameters()[0],
            },
            new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(string? terminalTypeCode, string[] includes)>, string[]>
            {
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = (string[])null,
                Getter = static state => state.Arguments.includes,
                Setter = static (ref state, value) => state.Arguments.includes = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetByTerminalTypeCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string), typeof(string[]) }, null)?.GetParameters()[1],
            },
    };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_342_Terminal_GetUpdatedSinceAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime lastUpdatedAt, string[] includes, bool includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>
            {
                Name = "Terminal_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Terminal,
                ParametersFactory = __CreateMethodParameters_IApiHub_342,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(string[]), typeof(bool) }, null),
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime lastUpdatedAt, string[] includes, bool includeDeleted)>((default, default, default), 3, 1uL),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime lastUpdatedAt, string[] includes, bool includeDeleted)> state) => target.Terminal_GetUpdatedSinceAsync(state.Arguments.lastUpdatedAt, state.Arguments.includes, state.Arguments.includeDeleted),
            };
        }
    }
}
