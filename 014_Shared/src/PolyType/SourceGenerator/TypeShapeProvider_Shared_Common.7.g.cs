namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_142()
        {
            return new PolyType.Abstractions.IParameterShape[]
            {
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                {
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                    Getter = static arg => arg.State.orderCriteria,
                    Setter = static (ref arg, value) => arg.State.orderCriteria = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static arg => arg.State.includes,
                    Setter = static (ref arg, value) => arg.State.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
            };
        }
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_143_EggSize_GetNextAsync()
        {
            return new PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::Shared.Common.Entities.EggSize>
            {
                Name = "EggSize_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = EggSize,
                ParametersFactory = __CreateMethodParameters_IApiHub_143,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>(default, 3, 1ul),
                MethodInvoker = static (obj, arg) => obj.EggSize_GetNextAsync(arg.State.currentId, arg.State.orderCriteria, arg.State.includes),
            };
        }
        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_143()
        {
            return new PolyType.Abstractions.IParameterShape[]
            {
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static arg => arg.State.currentId,
                    Setter = static (ref arg, value) => arg.State.currentId = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                    Getter = static arg => arg.State.orderCriteria,
                    Setter = static (ref arg, value) => arg.State.orderCriteria = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, string[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static arg => arg.State.includes,
                    Setter = static (ref arg, value) => arg.State.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[2],
                },
            };
        }
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_144_EggSize_GetPreviousAsync()
        {
            return new PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::Shared.Common.Entities.EggSize>
            {
                Name = "EggSize_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = EggSize,
                ParametersFactory = __CreateMethodParameters_IApiHub_144,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>(default, 3, 1ul),
                MethodInvoker = static (obj, arg) => obj.EggSize_GetPreviousAsync(arg.State.currentId, arg.State.orderCriteria, arg.State.includes),
            };
        }
        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_144()
        {
            return new PolyType.Abstractions.IParameterShape[]
            {
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static arg => arg.State.currentId,
                    Setter = static (ref arg, value) => arg.State.currentId = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                    Getter = static arg => arg.State.orderCriteria,
                    Setter = static (ref arg, value) => arg.State.orderCriteria = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, string[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static arg => arg.State.includes,
                    Setter = static (ref arg, value) => arg.State.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[2],
                },
            };
        }
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_145_EggSize_SaveAsync()
        {
            return new PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggSize>, global::System.Guid>
            {
                Name = "EggSize_SaveAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_145,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_SaveAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.EggSize)], null),
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggSize>(default, 1, 1ul),
                MethodInvoker = static (obj, arg) => obj.EggSize_SaveAsync(arg.State),
            };
        }
        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_145()
        {
            return new PolyType.Abstractions.IParameterShape[]
            {
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggSize>, global::Shared.Common.Entities.EggSize>
                {
                    Position = 0,
                    Name = "eggSize",
                    ParameterType = EggSize,
                    Kind = PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.EggSize),
                    Getter = static arg => arg.State,
                    Setter = static (ref arg, value) => arg.State = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_SaveAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.EggSize)], null)?.GetParameters()[0],
                },
            };
        }
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_146_Employee_FindByIdAsync()
        {
            return new PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)>, global::Shared.Common.Entities.Employee>
            {
                Name = "Employee_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Employee,
                ParametersFactory = __CreateMethodParameters_IApiHub_146,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Employee_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(string[])], null),
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)>(default, 2, 1ul),
                MethodInvoker = static (obj, arg) => obj.Employee_FindByIdAsync(arg.State.id, arg.State.includes),
            };
        }
    }
}
