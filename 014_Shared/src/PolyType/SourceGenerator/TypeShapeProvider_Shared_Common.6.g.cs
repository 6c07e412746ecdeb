namespace PolyType.SourceGenerator
{
    using global::System.Reflection;

    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

    using global::Shared.Common.Entities;
    using global::Shared.Common.Filters;

    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private IParameterShape[] __CreateMethodParameters_IApiHub_110()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(int PageNumber, int PageSize, string Search, global::Shared.Common.Filters.EggGraderFilter Filter, string[] Includes)>, int>
                {
                    Position = 0,
                    Name = "pageNumber",
                    ParameterType = Int32,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref obj) => obj.Arg0,
                    Setter = static (ref obj, value) => obj.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_GetPaginatedAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.EggGraderFilter), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(int PageNumber, int PageSize, string Search, global::Shared.Common.Filters.EggGraderFilter Filter, string[] Includes)>, int>
                {
                    Position = 1,
                    Name = "pageSize",
                    ParameterType = Int32,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref obj) => obj.Arg1,
                    Setter = static (ref obj, value) => obj.Arg1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_GetPaginatedAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.EggGraderFilter), typeof(string[])], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(int PageNumber, int PageSize, string Search, global::Shared.Common.Filters.EggGraderFilter Filter, string[] Includes)>, string>
                {
                    Position = 2,
                    Name = "search",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref obj) => obj.Arg2!,
                    Setter = static (ref obj, value) => obj.Arg2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_GetPaginatedAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.EggGraderFilter), typeof(string[])], null)?.GetParameters()[2],
                },
                new SourceGenParameterShape<SmallArgumentState<(int PageNumber, int PageSize, string Search, global::Shared.Common.Filters.EggGraderFilter Filter, string[] Includes)>, global::Shared.Common.Filters.EggGraderFilter>
                {
                    Position = 3,
                    Name = "filter",
                    ParameterType = EggGraderFilter,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref obj) => obj.Arg3!,
                    Setter = static (ref obj, value) => obj.Arg3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_GetPaginatedAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.EggGraderFilter), typeof(string[])], null)?.GetParameters()[3],
                },
                new SourceGenParameterShape<SmallArgumentState<(int PageNumber, int PageSize, string Search, global::Shared.Common.Filters.EggGraderFilter Filter, string[] Includes)>, string[]>
                {
                    Position = 4,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref obj) => obj.Arg4!,
                    Setter = static (ref obj, value) => obj.Arg4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_GetPaginatedAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.EggGraderFilter), typeof(string[])], null)?.GetParameters()[4],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_111_EggGrader_FindByIdAsync()
        {
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid Id, string[] Includes)>, global::Shared.Common.Entities.EggGrader?>
            {
                Name = "EggGrader_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = EggGrader,
                ParametersFactory = __CreateMethodParameters_IApiHub_111,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_FindByIdAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid Id, string[] Includes)>((default, null), 2, 1),
                MethodInvoker = static (target, arguments, cancellationToken) => ((global::Shared.Common.Interfaces.IApiHub)target).EggGrader_FindByIdAsync(arguments.Arg0, arguments.Arg1, cancellationToken),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_111()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid Id, string[] Includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref obj) => obj.Arg0,
                    Setter = static (ref obj, value) => obj.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_FindByIdAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid Id, string[] Includes)>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref obj) => obj.Arg1!,
                    Setter = static (ref obj, value) => obj.Arg1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_FindByIdAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[1],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_112_EggGrader_FindByCodeAsync()
        {
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(string Code, string[] Includes)>, global::Shared.Common.Entities.EggGrader?>
            {
                Name = "EggGrader_FindByCodeAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = EggGrader,
                ParametersFactory = __CreateMethodParameters_IApiHub_112,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_FindByCodeAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(string), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(string Code, string[] Includes)>((null, null), 2, 1),
                MethodInvoker = static (target, arguments, cancellationToken) => ((global::Shared.Common.Interfaces.IApiHub)target).EggGrader_FindByCodeAsync(arguments.Arg0, arguments.Arg1, cancellationToken),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_112()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(string Code, string[] Includes)>, string>
                {
                    Position = 0,
                    Name = "code",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref obj) => obj.Arg0,
                    Setter = static (ref obj, value) => obj.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_FindByCodeAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(string), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string Code, string[] Includes)>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref obj) => obj.Arg1!,
                    Setter = static (ref obj, value) => obj.Arg1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_FindByCodeAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(string), typeof(string[])], null)?.GetParameters()[1],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_113_EggGrader_AddAsync()
        {
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.EggGrader>, global::System.Guid>
            {
                Name = "EggGrader_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_113,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_AddAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.EggGrader)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.EggGrader>(null, 1, 1),
                MethodInvoker = static (target, arguments, cancellationToken) => ((global::Shared.Common.Interfaces.IApiHub)target).EggGrader_AddAsync(arguments.Arg0, cancellationToken),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_113()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.EggGrader>, global::Shared.Common.Entities.EggGrader>
                {
                    Position = 0,
                    Name = "eggGrader",
                    ParameterType = EggGrader,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref obj) => obj.Arg0!,
                    Setter = static (ref obj, value) => obj.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_AddAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.EggGrader)], null)?.GetParameters()[0],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_114_EggGrader_UpdateAsync()
        {
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.EggGrader>, global::System.Guid>
            {
                Name = "EggGrader_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_114,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_UpdateAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.EggGrader)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.EggGrader>(null, 1, 1),
                MethodInvoker = static (target, arguments, cancellationToken) => ((global::Shared.Common.Interfaces.IApiHub)target).EggGrader_UpdateAsync(arguments.Arg0, cancellationToken),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_114()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.EggGrader>, global::Shared.Common.Entities.EggGrader>
                {
                    Position = 0,
                    Name = "eggGrader",
                    ParameterType = EggGrader,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref obj) => obj.Arg0!,
                    Setter = static (ref obj, value) => obj.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_UpdateAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.EggGrader)], null)?.GetParameters()[0],
                },
            ];
        }

        private IMethodShape __CreateMethod_IApiHub_115_EggGrader_DeleteAsync()
        {
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.EggGrader>, bool>
            {
                Name = "EggGrader_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_115,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_DeleteAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.EggGrader)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.EggGrader>(null, 1, 1),
                MethodInvoker = static (target, arguments, cancellationToken) => ((global::Shared.Common.Interfaces.IApiHub)target).EggGrader_DeleteAsync(arguments.Arg0, cancellationToken),
            };
        }
    }
}
