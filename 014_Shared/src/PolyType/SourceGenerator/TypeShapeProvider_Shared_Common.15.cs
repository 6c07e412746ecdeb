/*
 * Builds PolyType method and parameter shapes for asynchronous IApiHub operations on document
 * leases and documents, as part of a source-generated shape provider. Each method factory returns
 * a SourceGenMethodShape whose ParametersFactory names a matching parameter factory. Both
 * factories use the same SmallArgumentState type, so the parameter Getters and Setters fill the
 * slots that the MethodInvoker later reads. A caller creates argument state through
 * ArgumentStateConstructor, sets each argument through its parameter shape, then invokes the
 * method on an IApiHub instance. Reflection lookups sit inside static lambdas, so GetMethod runs
 * when a factory is called, not when a shape is built.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Describes DocumentLease_RenewAsync(DocumentLease, TimeSpan). Its argument state is a
        /// two-slot tuple with the lease in Argument0 and the TimeSpan in Argument1, and its result
        /// type argument is DocumentLease.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_48_DocumentLease_RenewAsync()
        {
            // The three generic arguments fix the declaring interface, the argument-state tuple
            // and the result type. The tuple order must match parameter positions 0 and 1, or the
            // Getters, Setters and invoker would read the wrong slots.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.DocumentLease, global::System.TimeSpan)>, global::Shared.Common.Entities.DocumentLease>
            {
                // Name carries the same string that the reflection factories pass to GetMethod.
                // Changing one without the other would leave the shape describing a member
                // different from the one it reflects.
                Name = "DocumentLease_RenewAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = DocumentLease,
                ParametersFactory = __CreateMethodParameters_IApiHub_48,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("DocumentLease_RenewAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, new global::System.Type[] { typeof(global::Shared.Common.Entities.DocumentLease), typeof(global::System.TimeSpan), })!,
                ArgumentStateConstructor = static () => new(default!, 2, 3ul),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.DocumentLease, global::System.TimeSpan)>, global::Shared.Common.Entities.DocumentLease>(static (_, _, _, memberAccessor, ref state) => memberAccessor.DocumentLease_RenewAsync(state.Argument0, state.Argument1)),
            };
        }

        /// <summary>
        /// Returns a new parameter-shape array on each call, ordered by Position, so entry i
        /// describes tuple slot Argument i and reflection parameter i.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_48()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.DocumentLease, global::System.TimeSpan)>, global::Shared.Common.Entities.DocumentLease>
                {
                    // Position 0 ties this shape to Argument0 and to GetParameters()[0]. All three
                    // must agree, or values and reflection metadata would come from different
                    // parameters.
                    Position = 0,
                    Name = "documentLease",
                    ParameterType = DocumentLease,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Argument0,
                    Setter = static (ref state, value) => state.Argument0 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("DocumentLease_RenewAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, new global::System.Type[] { typeof(global::Shared.Common.Entities.DocumentLease), typeof(global::System.TimeSpan), })?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Entities.DocumentLease, global::System.TimeSpan)>, global::System.TimeSpan>
                {
                    // The TimeSpan ttl occupies Argument1. Because it is a value type, its Setter
                    // has no !, and DefaultValue is left unset.
                    Position = 1,
                    Name = "ttl",
                    ParameterType = TimeSpan,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Argument1,
                    Setter = static (ref state, value) => state.Argument1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("DocumentLease_RenewAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, new global::System.Type[] { typeof(global::Shared.Common.Entities.DocumentLease), typeof(global::System.TimeSpan), })?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// DocumentLease_ReleaseAsync takes a single lease, so the argument state is
        /// SmallArgumentState&lt;DocumentLease&gt; directly rather than a tuple, and the result
        /// type argument is bool.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_49_DocumentLease_ReleaseAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.DocumentLease>, bool>
            {
                Name = "DocumentLease_ReleaseAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_49,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("DocumentLease_ReleaseAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, new global::System.Type[] { typeof(global::Shared.Common.Entities.DocumentLease), })!,
                ArgumentStateConstructor = static () => new(default!, 1, 1ul),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.DocumentLease>, bool>(static (_, _, _, memberAccessor, ref state) => memberAccessor.DocumentLease_ReleaseAsync(state.Argument0)),
            };
        }

        /// <summary>
        /// Builds the one-element parameter array for DocumentLease_ReleaseAsync. Its Position 0
        /// matches Argument0 and GetParameters()[0].
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_49()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.DocumentLease>, global::Shared.Common.Entities.DocumentLease>
                {
                    // Handles the lease the same way as the renew method's lease parameter:
                    // required, non-nullable, ! on the Setter, and a reflection lookup that yields
                    // null when the method is not found.
                    Position = 0,
                    Name = "documentLease",
                    ParameterType = DocumentLease,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Argument0,
                    Setter = static (ref state, value) => state.Argument0 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("DocumentLease_ReleaseAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, new global::System.Type[] { typeof(global::Shared.Common.Entities.DocumentLease), })?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// DocumentLease_ForceAcquireAsync takes two Guids and a TimeSpan. Because both Guids share
        /// a type, only Position and the Argument index distinguish documentId from terminalId.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_50_DocumentLease_ForceAcquireAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)>, global::Shared.Common.Entities.DocumentLease>
            {
                Name = "DocumentLease_ForceAcquireAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = DocumentLease,
                ParametersFactory = __CreateMethodParameters_IApiHub_50,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("DocumentLease_ForceAcquireAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.TimeSpan), })!,
                ArgumentStateConstructor = static () => new(default!, 3, 7ul),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)>, global::Shared.Common.Entities.DocumentLease>(static (_, _, _, memberAccessor, ref state) => memberAccessor.DocumentLease_ForceAcquireAsync(state.Argument0, state.Argument1, state.Argument2)),
            };
        }

        /// <summary>
        /// Builds the three parameter shapes for the force-acquire method. Each reflection factory
        /// repeats the full Guid, Guid, TimeSpan signature and picks its own index.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_50()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)>, global::System.Guid>
                {
                    // documentId maps to Argument0 and GetParameters()[0]. As a value type, its
                    // Setter needs no !.
                    Position = 0,
                    Name = "documentId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Argument0,
                    Setter = static (ref state, value) => state.Argument0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("DocumentLease_ForceAcquireAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.TimeSpan), })?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)>, global::System.Guid>
                {
                    // terminalId is Argument1. The compiler cannot catch a mix-up with Argument0
                    // because both slots are Guid.
                    Position = 1,
                    Name = "terminalId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Argument1,
                    Setter = static (ref state, value) => state.Argument1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("DocumentLease_ForceAcquireAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.TimeSpan), })?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.TimeSpan)>, global::System.TimeSpan>
                {
                    // ttl is the third slot, Argument2, and GetParameters()[2], in the same
                    // position it holds in the reflection type array.
                    Position = 2,
                    Name = "ttl",
                    ParameterType = TimeSpan,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Argument2,
                    Setter = static (ref state, value) => state.Argument2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("DocumentLease_ForceAcquireAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.TimeSpan), })?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Document_GetAllAsync packs four optional arguments (search text, filter, include list
        /// and deleted flag) into one tuple. Its result type argument is List&lt;Document&gt;,
        /// described by the provider's List_Document shape.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_51_Document_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.DocumentFilter, string[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>>
            {
                Name = "Document_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Document,
                ParametersFactory = __CreateMethodParameters_IApiHub_51,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, new global::System.Type[] { typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(string[]), typeof(bool), })!,
                ArgumentStateConstructor = static () => new(default!, 4, 0ul),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.DocumentFilter, string[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Document>>(static (_, _, _, memberAccessor, ref state) => memberAccessor.Document_GetAllAsync(state.Argument0, state.Argument1, state.Argument2, state.Argument3)),
            };
        }

        /// <summary>
        /// Builds the four parameter shapes for Document_GetAllAsync. Each shape has
        /// HasDefaultValue set and none is marked IsRequired.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_51()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.DocumentFilter, string[], bool)>, string>
                {
                    // search is a string whose DefaultValue is default, which is null for string.
                    // It is not marked IsNonNullable, and its Setter carries no !.
                    Position = 0,
                    Name = "search",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Argument0,
                    Setter = static (ref state, value) => state.Argument0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, new global::System.Type[] { typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(string[]), typeof(bool), })?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.DocumentFilter, string[], bool)>, global::Shared.Common.Filters.DocumentFilter>
                {
                    // filter also defaults to default of DocumentFilter. Its Setter uses !,
                    // although IsNonNullable is not set for it.
                    Position = 1,
                    Name = "filter",
                    ParameterType = DocumentFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Argument1,
                    Setter = static (ref state, value) => state.Argument1 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, new global::System.Type[] { typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(string[]), typeof(bool), })?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.DocumentFilter, string[], bool)>, string[]>
                {
                    // includes is a string[] whose default is null. It maps to Argument2 and uses
                    // the provider's Array_String shape.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Argument2,
                    Setter = static (ref state, value) => state.Argument2 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, new global::System.Type[] { typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(string[]), typeof(bool), })?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.DocumentFilter, string[], bool)>, bool>
                {
                    // includeDeleted is a bool, so it is marked IsNonNullable. It is also marked
                    // HasDefaultValue without a DefaultValue assignment, leaving that property at
                    // its own initial value.
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Argument3,
                    Setter = static (ref state, value) => state.Argument3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, new global::System.Type[] { typeof(string), typeof(global::Shared.Common.Filters.DocumentFilter), typeof(string[]), typeof(bool), })?.GetParameters()[3],
                },
            };
        }

        /// <summary>
        /// Describes Document_GetCountAsync(DocumentFilter, bool), whose int result type uses the
        /// provider's Int32 shape. Its parameters come from the __CreateMethodParameters_IApiHub_52
        /// factory.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_52_Document_GetCountAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.DocumentFilter, bool)>, int>
            {
                Name = "Document_GetCountAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Int32,
                ParametersFactory = __CreateMethodParameters_IApiHub_52,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Document_GetCountAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, new global::System.Type[] { typeof(global::Shared.Common.Filters.DocumentFilter), typeof(bool), })!,
                ArgumentStateConstructor = static () => new(default!, 2, 0ul),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.DocumentFilter, bool)>, int>(static (_, _, _, memberAccessor, ref state) => memberAccessor.Document_GetCountAsync(state.Argument0, state.Argument1)),
            };
        }
    }
}
