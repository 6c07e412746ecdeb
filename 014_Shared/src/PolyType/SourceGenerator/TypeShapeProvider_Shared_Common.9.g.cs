#nullable enable
#pragma warning disable 612, 618 // Disable warnings for Obsolete members
#pragma warning disable IDE0005 // Disable warning for unnecessary using directives

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common
        : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_410_Vehicle_GetPaginatedAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>>
            {
                Name = "Vehicle_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PaginatedResult_Vehicle,
                ParametersFactory = __CreateMethodParameters_IApiHub_410,
                MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetPaginatedAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[])], null),
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>((0, 0, null, null), 4, 3ul),
                MethodInvoker = static (ref __target, ref __arguments) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Vehicle>>(__target!.@Vehicle_GetPaginatedAsync(__arguments.Arg0, __arguments.Arg1, __arguments.Arg2, __arguments.Arg3)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_410()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.Int32>
                {
                    Position = 0,
                    Name = "pageNumber",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref __state) => __state.Arg0,
                    Setter = static (ref __state, value) => __state.Arg0 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetPaginatedAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.Int32>
                {
                    Position = 1,
                    Name = "pageSize",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref __state) => __state.Arg1,
                    Setter = static (ref __state, value) => __state.Arg1 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetPaginatedAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.String>
                {
                    Position = 2,
                    Name = "search",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref __state) => __state.Arg2,
                    Setter = static (ref __state, value) => __state.Arg2 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetPaginatedAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.String[]>
                {
                    Position = 3,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref __state) => __state.Arg3,
                    Setter = static (ref __state, value) => __state.Arg3 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetPaginatedAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[3],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_411_Vehicle_FindByIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::Shared.Common.Entities.Vehicle>
            {
                Name = "Vehicle_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Vehicle,
                ParametersFactory = __CreateMethodParameters_IApiHub_411,
                MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_FindByIdAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.Guid), typeof(global::System.String[])], null),
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>((default(global::System.Guid), null), 2, 1ul),
                MethodInvoker = static (ref __target, ref __arguments) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Vehicle>(__target!.@Vehicle_FindByIdAsync(__arguments.Arg0, __arguments.Arg1)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_411()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref __state) => __state.Arg0,
                    Setter = static (ref __state, value) => __state.Arg0 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_FindByIdAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.Guid), typeof(global::System.String[])], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref __state) => __state.Arg1,
                    Setter = static (ref __state, value) => __state.Arg1 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_FindByIdAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.Guid), typeof(global::System.String[])], null)?.GetParameters()[1],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_412_Vehicle_FindByLicensePlateAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>, global::Shared.Common.Entities.Vehicle>
            {
                Name = "Vehicle_FindByLicensePlateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Vehicle,
                ParametersFactory = __CreateMethodParameters_IApiHub_412,
                MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_FindByLicensePlateAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.String), typeof(global::System.String[])], null),
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>((null, null), 2, 1ul),
                MethodInvoker = static (ref __target, ref __arguments) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Vehicle>(__target!.@Vehicle_FindByLicensePlateAsync(__arguments.Arg0, __arguments.Arg1)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_412()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>, global::System.String>
                {
                    Position = 0,
                    Name = "licensePlate",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref __state) => __state.Arg0,
                    Setter = static (ref __state, value) => __state.Arg0 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_FindByLicensePlateAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref __state) => __state.Arg1,
                    Setter = static (ref __state, value) => __state.Arg1 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_FindByLicensePlateAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[1],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_413_Vehicle_GetFirstAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String[])>, global::Shared.Common.Entities.Vehicle>
            {
                Name = "Vehicle_GetFirstAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Vehicle,
                ParametersFactory = __CreateMethodParameters_IApiHub_413,
                MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetFirstAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[])], null),
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String[])>((null, null), 2, 0ul),
                MethodInvoker = static (ref __target, ref __arguments) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Vehicle>(__target!.@Vehicle_GetFirstAsync(__arguments.Arg0, __arguments.Arg1)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_413()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                {
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref __state) => __state.Arg0,
                    Setter = static (ref __state, value) => __state.Arg0 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetFirstAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[])], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String[])>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref __state) => __state.Arg1,
                    Setter = static (ref __state, value) => __state.Arg1 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetFirstAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[])], null)?.GetParameters()[1],
                },
            ];
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_414_Vehicle_GetLastAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String[])>, global::Shared.Common.Entities.Vehicle>
            {
                Name = "Vehicle_GetLastAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Vehicle,
                ParametersFactory = __CreateMethodParameters_IApiHub_414,
                MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetLastAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[])], null),
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String[])>((null, null), 2, 0ul),
                MethodInvoker = static (ref __target, ref __arguments) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Vehicle>(__target!.@Vehicle_GetLastAsync(__arguments.Arg0, __arguments.Arg1)),
            };
        }
    }
}
