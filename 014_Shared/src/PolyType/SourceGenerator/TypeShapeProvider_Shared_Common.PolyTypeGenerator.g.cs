#nullable enable annotations
#pragma warning disable SA1005
#pragma warning disable SA1028
#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS0618
#pragma warning disable CS1573
#pragma warning disable CS1591
#pragma warning disable CS8073
#pragma warning disable CS9057

namespace PolyType.SourceGenerator
{
    /// <summary>
    /// A PolyType invocation-specific generated type shape provider.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_121_EggGrade_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGrade>>
            {
                Name = "EggGrade_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_EggGrade,
                ParametersFactory = __CreateMethodParameters_IApiHub_121,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrade_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string[]), typeof(bool)], null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)>(default, 2, 0ul),
                MethodInvoker = static (ref global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)> state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGrade>>(target!.EggGrade_GetAllAsync(state.Arguments.Includes, state.Arguments.IncludeDeleted)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_121()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)>, string[]>
                {
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)> state) => state.Arguments.Includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)> state, string[] value) => state.Arguments.Includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrade_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)>, bool>
                {
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)> state) => state.Arguments.IncludeDeleted,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)> state, bool value) => state.Arguments.IncludeDeleted = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrade_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
                }
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_122_EggProducerSite_FindByIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)>, global::Shared.Common.Entities.EggProducerSite>
            {
                Name = "EggProducerSite_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = EggProducerSite,
                ParametersFactory = __CreateMethodParameters_IApiHub_122,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(string[])], null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)>(default, 2, 1ul),
                MethodInvoker = static (ref global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.EggProducerSite>(target!.EggProducerSite_FindByIdAsync(state.Arguments.Id, state.Arguments.Includes)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_122()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state) => state.Arguments.Id,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state, global::System.Guid value) => state.Arguments.Id = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state) => state.Arguments.Includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state, string[] value) => state.Arguments.Includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[1],
                }
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_123_EggProducerSite_FindByCodeAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string Code, string[] Includes)>, global::Shared.Common.Entities.EggProducerSite>
            {
                Name = "EggProducerSite_FindByCodeAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = EggProducerSite,
                ParametersFactory = __CreateMethodParameters_IApiHub_123,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_FindByCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(string[])], null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string Code, string[] Includes)>(default, 2, 1ul),
                MethodInvoker = static (ref global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string Code, string[] Includes)> state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.EggProducerSite>(target!.EggProducerSite_FindByCodeAsync(state.Arguments.Code, state.Arguments.Includes)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_123()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string Code, string[] Includes)>, string>
                {
                    Position = 0,
                    Name = "code",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string Code, string[] Includes)> state) => state.Arguments.Code,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string Code, string[] Includes)> state, string value) => state.Arguments.Code = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_FindByCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(string[])], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string Code, string[] Includes)>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string Code, string[] Includes)> state) => state.Arguments.Includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string Code, string[] Includes)> state, string[] value) => state.Arguments.Includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_FindByCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(string[])], null)?.GetParameters()[1],
                }
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_124_EggProducerSite_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes, bool IncludeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>>
            {
                Name = "EggProducerSite_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_EggProducerSite,
                ParametersFactory = __CreateMethodParameters_IApiHub_124,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.Filters.EggProducerSiteFilter), typeof(string[]), typeof(bool)], null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes, bool IncludeDeleted)>(default, 4, 0ul),
                MethodInvoker = static (ref global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes, bool IncludeDeleted)> state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProducerSite>>(target!.EggProducerSite_GetAllAsync(state.Arguments.Search, state.Arguments.Filter, state.Arguments.Includes, state.Arguments.IncludeDeleted)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_124()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes, bool IncludeDeleted)>, string>
                {
                    Position = 0,
                    Name = "search",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes, bool IncludeDeleted)> state) => state.Arguments.Search,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes, bool IncludeDeleted)> state, string value) => state.Arguments.Search = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.Filters.EggProducerSiteFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes, bool IncludeDeleted)>, global::Shared.Common.Filters.EggProducerSiteFilter>
                {
                    Position = 1,
                    Name = "filter",
                    ParameterType = EggProducerSiteFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::Shared.Common.Filters.EggProducerSiteFilter),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes, bool IncludeDeleted)> state) => state.Arguments.Filter,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes, bool IncludeDeleted)> state, global::Shared.Common.Filters.EggProducerSiteFilter value) => state.Arguments.Filter = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.Filters.EggProducerSiteFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes, bool IncludeDeleted)>, string[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes, bool IncludeDeleted)> state) => state.Arguments.Includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes, bool IncludeDeleted)> state, string[] value) => state.Arguments.Includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.Filters.EggProducerSiteFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes, bool IncludeDeleted)>, bool>
                {
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes, bool IncludeDeleted)> state) => state.Arguments.IncludeDeleted,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes, bool IncludeDeleted)> state, bool value) => state.Arguments.IncludeDeleted = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.Filters.EggProducerSiteFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[3],
                }
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_125_EggProducerSite_GetPaginatedAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(int PageNumber, int PageSize, string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes)>, global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.EggProducerSite>>
            {
                Name = "EggProducerSite_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PaginatedResult_EggProducerSite,
                ParametersFactory = __CreateMethodParameters_IApiHub_125,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.EggProducerSiteFilter), typeof(string[])], null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(int PageNumber, int PageSize, string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes)>(default, 5, 3ul),
                MethodInvoker = static (ref global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(int PageNumber, int PageSize, string Search, global::Shared.Common.Filters.EggProducerSiteFilter Filter, string[] Includes)> state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.EggProducerSite>>(target!.EggProducerSite_GetPaginatedAsync(state.Arguments.PageNumber, state.Arguments.PageSize, state.Arguments.Search, state.Arguments.Filter, state.Arguments.Includes)),
            };
        }
    }
}
