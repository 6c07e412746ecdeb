#nullable enable annotations
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Unused variables
#pragma warning disable CS1522 // switch statements contain unreachable default clause
#pragma warning disable CS1591 // missing comment warnings
#pragma warning disable SA1129 // do not use default value type constructor
#pragma warning disable SA1204 // static elements should appear before instance elements
#pragma warning disable SA1312 // parameter names should begin with lower-case letter
#pragma warning disable SA1402 // file may only contain a single type

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_52()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.DocumentFilter, global::System.Boolean)>, global::Shared.Common.Filters.DocumentFilter>
                {
                    Position = 0,
                    Name = "filter",
                    ParameterType = DocumentFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.DocumentFilter, global::System.Boolean)> state) => state.Arguments.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.DocumentFilter, global::System.Boolean)> state, global::Shared.Common.Filters.DocumentFilter value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetCountAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, [typeof(global::Shared.Common.Filters.DocumentFilter), typeof(global::System.Boolean)])?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.DocumentFilter, global::System.Boolean)>, global::System.Boolean>
                {
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.DocumentFilter, global::System.Boolean)> state) => state.Arguments.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.DocumentFilter, global::System.Boolean)> state, global::System.Boolean value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetCountAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, [typeof(global::Shared.Common.Filters.DocumentFilter), typeof(global::System.Boolean)])?.GetParameters()[1],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_53_Document_GetDocumentWithRelatedList()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>>
            {
                Name = "Document_GetDocumentWithRelatedList",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Document,
                ParametersFactory = __CreateMethodParameters_IApiHub_53,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetDocumentWithRelatedList", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, [typeof(global::System.Guid), typeof(global::System.String[])]),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>(default, 2, 1),
                MethodInvoker = static (target, ref state) => ((global::Shared.Common.Interfaces.IApiHub)target).Document_GetDocumentWithRelatedList(state.Arguments.Item1, state.Arguments.Item2),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_53()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])> state) => state.Arguments.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])> state, global::System.Guid value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetDocumentWithRelatedList", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, [typeof(global::System.Guid), typeof(global::System.String[])])?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])> state) => state.Arguments.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])> state, global::System.String[] value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetDocumentWithRelatedList", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, [typeof(global::System.Guid), typeof(global::System.String[])])?.GetParameters()[1],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_54_Document_SyncManyAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>>, global::PolyType.Abstractions.Unit>
            {
                Name = "Document_SyncManyAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_54,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_SyncManyAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>)]),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>>(null, 1, 1),
                MethodInvoker = static (target, ref state) => { var task = ((global::Shared.Common.Interfaces.IApiHub)target).Document_SyncManyAsync(state.Arguments); return global::PolyType.Abstractions.Unit.FromTaskAsync(task); },
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_54()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>>
                {
                    Position = 0,
                    Name = "documents",
                    ParameterType = List_Document,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>> state) => state.Arguments,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>> state, global::System.Collections.Generic.List<global::Shared.Common.Entities.Document> value) => state.Arguments = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_SyncManyAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>)])?.GetParameters()[0],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_55_Document_GetLastDateAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?)>, global::System.DateTime?>
            {
                Name = "Document_GetLastDateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Nullable_DateTime,
                ParametersFactory = __CreateMethodParameters_IApiHub_55,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetLastDateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, [typeof(global::System.Guid?), typeof(global::System.Guid?)]),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?)>(default, 2, 3),
                MethodInvoker = static (target, ref state) => ((global::Shared.Common.Interfaces.IApiHub)target).Document_GetLastDateAsync(state.Arguments.Item1, state.Arguments.Item2),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_55()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?)>, global::System.Guid?>
                {
                    Position = 0,
                    Name = "documentTypeId",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?)> state) => state.Arguments.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?)> state, global::System.Guid? value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetLastDateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, [typeof(global::System.Guid?), typeof(global::System.Guid?)])?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?)>, global::System.Guid?>
                {
                    Position = 1,
                    Name = "seriesId",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?)> state) => state.Arguments.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?)> state, global::System.Guid? value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetLastDateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, [typeof(global::System.Guid?), typeof(global::System.Guid?)])?.GetParameters()[1],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_56_Document_GetLastUpdatedAtAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?, global::System.Boolean)>, global::System.DateTime?>
            {
                Name = "Document_GetLastUpdatedAtAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Nullable_DateTime,
                ParametersFactory = __CreateMethodParameters_IApiHub_56,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetLastUpdatedAtAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, [typeof(global::System.Guid?), typeof(global::System.Guid?), typeof(global::System.Boolean)]),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?, global::System.Boolean)>(default, 3, 0),
                MethodInvoker = static (target, ref state) => ((global::Shared.Common.Interfaces.IApiHub)target).Document_GetLastUpdatedAtAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_56()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?, global::System.Boolean)>, global::System.Guid?>
                {
                    Position = 0,
                    Name = "seriesId",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?, global::System.Boolean)> state) => state.Arguments.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?, global::System.Boolean)> state, global::System.Guid? value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetLastUpdatedAtAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, [typeof(global::System.Guid?), typeof(global::System.Guid?), typeof(global::System.Boolean)])?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?, global::System.Boolean)>, global::System.Guid?>
                {
                    Position = 1,
                    Name = "destinationLocationId",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?, global::System.Boolean)> state) => state.Arguments.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?, global::System.Boolean)> state, global::System.Guid? value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetLastUpdatedAtAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, [typeof(global::System.Guid?), typeof(global::System.Guid?), typeof(global::System.Boolean)])?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?, global::System.Boolean)>, global::System.Boolean>
                {
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?, global::System.Boolean)> state) => state.Arguments.Item3,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid?, global::System.Guid?, global::System.Boolean)> state, global::System.Boolean value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetLastUpdatedAtAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, [typeof(global::System.Guid?), typeof(global::System.Guid?), typeof(global::System.Boolean)])?.GetParameters()[2],
                },
            };
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_57_Document_GetUpdatedSinceAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.Guid?, global::System.Guid?, global::System.String[], global::System.Boolean)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>>
            {
                Name = "Document_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Document,
                ParametersFactory = __CreateMethodParameters_IApiHub_57,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, [typeof(global::System.DateTime), typeof(global::System.Guid?), typeof(global::System.Guid?), typeof(global::System.String[]), typeof(global::System.Boolean)]),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.Guid?, global::System.Guid?, global::System.String[], global::System.Boolean)>(default, 5, 3),
                MethodInvoker = static (target, ref state) => ((global::Shared.Common.Interfaces.IApiHub)target).Document_GetUpdatedSinceAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, state.Arguments.Item4, state.Arguments.Item5),
            };
        }
    }
}

#pragma warning restore CS0162 // Unreachable code
#pragma warning restore CS0219 // Unused variables
#pragma warning restore CS1522 // switch statements contain unreachable default clause
#pragma warning restore CS1591 // missing comment warnings
#pragma warning restore SA1129 // do not use default value type constructor
#pragma warning restore SA1204 // static elements should appear before instance elements
#pragma warning restore SA1312 // parameter names should begin with lower-case letter
#pragma warning restore SA1402 // file may only contain a single type
