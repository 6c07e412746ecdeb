namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_87()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]>()
                {
                    Position = 0,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterizedConstructor,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (object?)default(global::System.String[]),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)> state) => state.Value.includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)> state, global::System.String[] value) => state.Value.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Driver_GetAllAsync", global::System.Reflection.BindingFlags.Default | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.String[]), typeof(global::System.Boolean)}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>()
                {
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterizedConstructor,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)> state) => state.Value.includeDeleted,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)> state, global::System.Boolean value) => state.Value.includeDeleted = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Driver_GetAllAsync", global::System.Reflection.BindingFlags.Default | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.String[]), typeof(global::System.Boolean)}, null)?.GetParameters()[1],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_88_Driver_GetUpdatedSinceAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Driver>>
            {
                Name = "Driver_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_Driver,
                ParametersFactory = __CreateMethodParameters_IApiHub_88,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Driver_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Default | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>(default, 3, 1),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)> argument) => target.Driver_GetUpdatedSinceAsync(argument.Value.dateTime, argument.Value.includes, argument.Value.includeDeleted),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_88()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.DateTime>()
                {
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = this.DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterizedConstructor,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)> state) => state.Value.dateTime,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)> state, global::System.DateTime value) => state.Value.dateTime = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Driver_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Default | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]>()
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterizedConstructor,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (object?)default(global::System.String[]),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)> state) => state.Value.includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)> state, global::System.String[] value) => state.Value.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Driver_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Default | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)}, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>()
                {
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterizedConstructor,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)> state) => state.Value.includeDeleted,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)> state, global::System.Boolean value) => state.Value.includeDeleted = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Driver_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Default | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)}, null)?.GetParameters()[2],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_89_Driver_GetPaginatedAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::System.String[] includes)>, global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Driver>>
            {
                Name = "Driver_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.PaginatedResult_Driver,
                ParametersFactory = __CreateMethodParameters_IApiHub_89,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Driver_GetPaginatedAsync", global::System.Reflection.BindingFlags.Default | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[])}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::System.String[] includes)>(default, 4, 3),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::System.String[] includes)> argument) => target.Driver_GetPaginatedAsync(argument.Value.pageNumber, argument.Value.pageSize, argument.Value.search, argument.Value.includes),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_89()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::System.String[] includes)>, global::System.Int32>()
                {
                    Position = 0,
                    Name = "pageNumber",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterizedConstructor,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::System.String[] includes)> state) => state.Value.pageNumber,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::System.String[] includes)> state, global::System.Int32 value) => state.Value.pageNumber = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Driver_GetPaginatedAsync", global::System.Reflection.BindingFlags.Default | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[])}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::System.String[] includes)>, global::System.Int32>()
                {
                    Position = 1,
                    Name = "pageSize",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterizedConstructor,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::System.String[] includes)> state) => state.Value.pageSize,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::System.String[] includes)> state, global::System.Int32 value) => state.Value.pageSize = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Driver_GetPaginatedAsync", global::System.Reflection.BindingFlags.Default | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[])}, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::System.String[] includes)>, global::System.String>()
                {
                    Position = 2,
                    Name = "search",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterizedConstructor,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (object?)default(global::System.String),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::System.String[] includes)> state) => state.Value.search,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::System.String[] includes)> state, global::System.String value) => state.Value.search = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Driver_GetPaginatedAsync", global::System.Reflection.BindingFlags.Default | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[])}, null)?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::System.String[] includes)>, global::System.String[]>()
                {
                    Position = 3,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterizedConstructor,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (object?)default(global::System.String[]),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::System.String[] includes)> state) => state.Value.includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::System.String[] includes)> state, global::System.String[] value) => state.Value.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Driver_GetPaginatedAsync", global::System.Reflection.BindingFlags.Default | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[])}, null)?.GetParameters()[3],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_90_Driver_GetFirstAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[] includes)>, global::Shared.Common.Entities.Driver?>
            {
                Name = "Driver_GetFirstAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Driver,
                ParametersFactory = __CreateMethodParameters_IApiHub_90,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Driver_GetFirstAsync", global::System.Reflection.BindingFlags.Default | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[])}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[] includes)>(default, 2, 0),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[] includes)> argument) => target.Driver_GetFirstAsync(argument.Value.orderCriteria, argument.Value.includes),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_90()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[] includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>()
                {
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterizedConstructor,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (object?)default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[] includes)> state) => state.Value.orderCriteria,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[] includes)> state, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? value) => state.Value.orderCriteria = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Driver_GetFirstAsync", global::System.Reflection.BindingFlags.Default | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[])}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[] includes)>, global::System.String[]>()
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.ParameterizedConstructor,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (object?)default(global::System.String[]),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[] includes)> state) => state.Value.includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[] includes)> state, global::System.String[] value) => state.Value.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Driver_GetFirstAsync", global::System.Reflection.BindingFlags.Default | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[])}, null)?.GetParameters()[1],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_91_Driver_GetLastAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[] includes)>, global::Shared.Common.Entities.Driver?>
            {
                Name = "Driver_GetLastAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Driver,
                ParametersFactory = __CreateMethodParameters_IApiHub_91,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Driver_GetLastAsync", global::System.Reflection.BindingFlags.Default | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[])}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[] includes)>(default, 2, 0),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[] includes)> argument) => target.Driver_GetLastAsync(argument.Value.orderCriteria, argument.Value.includes),
            };
        }
    }
}
