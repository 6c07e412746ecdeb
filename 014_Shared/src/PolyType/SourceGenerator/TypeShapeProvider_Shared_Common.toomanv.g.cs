namespace PolyType.SourceGenerator
{
    using global::System.Reflection;

    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_61() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::System.Guid>
            {
                Position = 0,
                Name = "id",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state) => state.Arguments.Item1,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state, global::System.Guid value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_FindByRelatedDocumentIdAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, string[]>
            {
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state) => state.Arguments.Item2,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state, string[] value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_FindByRelatedDocumentIdAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[1],
            },
        ];

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_62_Document_GetPaginatedAsync() =>
            new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Document>>
            {
                Name = "Document_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PaginatedResult_Document,
                ParametersFactory = __CreateMethodParameters_IApiHub_62,
                MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new(default, 6, 3UL),
                MethodInvoker = static (ref global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) =>
                    new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Document>>(target!.Document_GetPaginatedAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, state.Arguments.Item4, state.Arguments.Item5, state.Arguments.Item6)),
            };

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_62() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, int>
            {
                Position = 0,
                Name = "pageNumber",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item1,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, int value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, int>
            {
                Position = 1,
                Name = "pageSize",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item2,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, int value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, string>
            {
                Position = 2,
                Name = "search",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item3,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, string value) => state.Arguments.Item3 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[2],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::Shared.Common.Filters.DocumentFilter>
            {
                Position = 3,
                Name = "filter",
                ParameterType = DocumentFilter,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::Shared.Common.Filters.DocumentFilter),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item4,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, global::Shared.Common.Filters.DocumentFilter value) => state.Arguments.Item4 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[3],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
            {
                Position = 4,
                Name = "orderCriteria",
                ParameterType = List_SerializableOrderCriterion,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item5,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> value) => state.Arguments.Item5 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[4],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, string[]>
            {
                Position = 5,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => state.Arguments.Item6,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.DocumentFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, string[] value) => state.Arguments.Item6 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[5],
            },
        ];

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_63_Document_GetFirstAsync() =>
            new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::Shared.Common.Entities.Document>
            {
                Name = "Document_GetFirstAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Document,
                ParametersFactory = __CreateMethodParameters_IApiHub_63,
                MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetFirstAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new(default, 4, 3UL),
                MethodInvoker = static (ref global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) =>
                    new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Document>(target!.Document_GetFirstAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, state.Arguments.Item4)),
            };
    }
}
