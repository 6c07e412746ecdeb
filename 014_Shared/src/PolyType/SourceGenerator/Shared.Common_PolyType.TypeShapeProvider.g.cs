namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_438()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Role>, global::Shared.Common.Entities.Role>
                {
                    Position = 0,
                    Name = "customer",
                    ParameterType = Role,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Role_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] {typeof(global::Shared.Common.Entities.Role)})?.GetParameters()[0],
                },
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_439()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Role>, global::Shared.Common.Entities.Role>
                {
                    Position = 0,
                    Name = "customer",
                    ParameterType = Role,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Role_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] {typeof(global::Shared.Common.Entities.Role)})?.GetParameters()[0],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_439_Role_UpdateAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Role>, global::System.Guid>
            {
                Name = "Role_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_439,
                MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Role_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] {typeof(global::Shared.Common.Entities.Role)}),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Role>(default!, 1, 1),
                MethodInvoker = static (ref state, obj, ct) => ((global::Shared.Common.Interfaces.IApiHub) obj).Role_UpdateAsync(state.Arg0),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_440()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Role>, global::Shared.Common.Entities.Role>
                {
                    Position = 0,
                    Name = "customer",
                    ParameterType = Role,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Role_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] {typeof(global::Shared.Common.Entities.Role)})?.GetParameters()[0],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_440_Role_DeleteAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Role>, bool>
            {
                Name = "Role_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_440,
                MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Role_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] {typeof(global::Shared.Common.Entities.Role)}),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Role>(default!, 1, 1),
                MethodInvoker = static (ref state, obj, ct) => ((global::Shared.Common.Interfaces.IApiHub) obj).Role_DeleteAsync(state.Arg0),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_441()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.DateTime>, global::System.DateTime>
                {
                    Position = 0,
                    Name = "productionDate",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("SequenceCounter_AllocateNextLotNumberAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] {typeof(global::System.DateTime)})?.GetParameters()[0],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_441_SequenceCounter_AllocateNextLotNumberAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.DateTime>, long>
            {
                Name = "SequenceCounter_AllocateNextLotNumberAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Int64,
                ParametersFactory = __CreateMethodParameters_IApiHub_441,
                MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("SequenceCounter_AllocateNextLotNumberAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] {typeof(global::System.DateTime)}),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.DateTime>(default!, 1, 1),
                MethodInvoker = static (ref state, obj, ct) => ((global::Shared.Common.Interfaces.IApiHub) obj).SequenceCounter_AllocateNextLotNumberAsync(state.Arg0),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_442()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.Int32)>, global::System.String>
                {
                    Position = 0,
                    Name = "gs1Prefix",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("SequenceCounter_GetNextSsccNumberAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] {typeof(global::System.String), typeof(global::System.Int32)})?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.Int32)>, global::System.Int32>
                {
                    Position = 1,
                    Name = "extensionDigit",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg1,
                    Setter = static (ref state, value) => state.Arg1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("SequenceCounter_GetNextSsccNumberAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] {typeof(global::System.String), typeof(global::System.Int32)})?.GetParameters()[1],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_442_SequenceCounter_GetNextSsccNumberAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.Int32)>, long>
            {
                Name = "SequenceCounter_GetNextSsccNumberAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Int64,
                ParametersFactory = __CreateMethodParameters_IApiHub_442,
                MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("SequenceCounter_GetNextSsccNumberAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] {typeof(global::System.String), typeof(global::System.Int32)}),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.Int32)>(default!, 2, 3),
                MethodInvoker = static (ref state, obj, ct) => ((global::Shared.Common.Interfaces.IApiHub) obj).SequenceCounter_GetNextSsccNumberAsync(state.Arg0, state.Arg1),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_443()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Series, global::Shared.Common.Entities.Location, global::System.DateTime)>, global::Shared.Common.Entities.Series>
                {
                    Position = 0,
                    Name = "series",
                    ParameterType = Series,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("SequenceCounter_GetNextLpnNumberAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] {typeof(global::Shared.Common.Entities.Series), typeof(global::Shared.Common.Entities.Location), typeof(global::System.DateTime)})?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Series, global::Shared.Common.Entities.Location, global::System.DateTime)>, global::Shared.Common.Entities.Location>
                {
                    Position = 1,
                    Name = "destinationLocation",
                    ParameterType = Location,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arg1,
                    Setter = static (ref state, value) => state.Arg1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("SequenceCounter_GetNextLpnNumberAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] {typeof(global::Shared.Common.Entities.Series), typeof(global::Shared.Common.Entities.Location), typeof(global::System.DateTime)})?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Series, global::Shared.Common.Entities.Location, global::System.DateTime)>, global::System.DateTime>
                {
                    Position = 2,
                    Name = "date",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg2,
                    Setter = static (ref state, value) => state.Arg2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("SequenceCounter_GetNextLpnNumberAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] {typeof(global::Shared.Common.Entities.Series), typeof(global::Shared.Common.Entities.Location), typeof(global::System.DateTime)})?.GetParameters()[2],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_443_SequenceCounter_GetNextLpnNumberAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Series, global::Shared.Common.Entities.Location, global::System.DateTime)>, long>
            {
                Name = "SequenceCounter_GetNextLpnNumberAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Int64,
                ParametersFactory = __CreateMethodParameters_IApiHub_443,
                MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("SequenceCounter_GetNextLpnNumberAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] {typeof(global::Shared.Common.Entities.Series), typeof(global::Shared.Common.Entities.Location), typeof(global::System.DateTime)}),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.Series, global::Shared.Common.Entities.Location, global::System.DateTime)>(default!, 3, 7),
                MethodInvoker = static (ref state, obj, ct) => ((global::Shared.Common.Interfaces.IApiHub) obj).SequenceCounter_GetNextLpnNumberAsync(state.Arg0, state.Arg1, state.Arg2),
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_444_JalmeRel_UpdatePackagingPrintSettingsAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>, global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>
            {
                Name = "JalmeRel_UpdatePackagingPrintSettingsAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = JalmeRelPackagingPrintSettingsUpdateResult,
                ParametersFactory = __CreateMethodParameters_IApiHub_444,
                MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("JalmeRel_UpdatePackagingPrintSettingsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] {typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest)}),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>(default!, 1, 1),
                MethodInvoker = static (ref state, obj, ct) => ((global::Shared.Common.Interfaces.IApiHub) obj).JalmeRel_UpdatePackagingPrintSettingsAsync(state.Arg0),
            };
        }
    }
}
