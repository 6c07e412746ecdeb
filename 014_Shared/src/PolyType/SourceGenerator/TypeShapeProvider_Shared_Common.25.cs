/*
 * Describes four ProductEggSizeMapping query methods of IApiHub as PolyType shapes, so code
 * working through those shapes can read each method's name, parameters and return type and call it
 * on an IApiHub instance. The get-only type-shape properties supply the declaring, parameter and
 * return types that the method and parameter shapes point at. Each method-shape factory is paired
 * with a parameter-shape factory that it holds as a delegate. A caller asks the method shape for
 * an empty tuple-backed argument state, fills its slots through the parameter setters, then runs
 * the invoker, which unpacks the tuple into the real interface call. The reflection factories look
 * up the matching MethodInfo or ParameterInfo only when they are invoked.
 */
#nullable enable annotations
#pragma warning disable SA1649 // file name should match first type name
#pragma warning disable CS0612 // Type or member is obsolete

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Shape for string[]; it is the parameter type of the includes parameter in all four
        /// methods.
        /// </summary>
        public ITypeShape<string[]> Array_String { get; }
        /// <summary>
        /// Shape for bool; both includeDeleted parameters use it.
        /// </summary>
        public ITypeShape<bool> Boolean { get; }
        /// <summary>
        /// Shape for DateTime; within these methods only the dateTime parameter of
        /// ProductEggSizeMapping_GetUpdatedSinceAsync uses it.
        /// </summary>
        public ITypeShape<global::System.DateTime> DateTime { get; }
        /// <summary>
        /// Shape for Guid, used by the id parameter of both FindByIdAsync and GetByProductIdAsync.
        /// </summary>
        public ITypeShape<global::System.Guid> Guid { get; }
        /// <summary>
        /// Declaring type for all four method shapes. The method-shape initializers read this
        /// property when they run, so it must already be assigned by then, or DeclaringType ends up
        /// null. As a get-only auto-property it can only be assigned during construction.
        /// </summary>
        public ITypeShape<global::Shared.Common.Interfaces.IApiHub> IApiHub { get; }
        /// <summary>
        /// Return-type shape for GetAllAsync, GetUpdatedSinceAsync and GetByProductIdAsync; like
        /// IApiHub, it is read when those factories run, so it must be set first.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping>> List_ProductEggSizeMapping { get; }
        /// <summary>
        /// Return-type shape for the single entity that ProductEggSizeMapping_FindByIdAsync yields.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.ProductEggSizeMapping> ProductEggSizeMapping { get; }
        /// <summary>
        /// Parameter type of the filter argument of ProductEggSizeMapping_GetAllAsync.
        /// </summary>
        public ITypeShape<global::Shared.Common.Filters.ProductEggSizeMappingFilter> ProductEggSizeMappingFilter { get; }
        /// <summary>
        /// Parameter type of the search argument of ProductEggSizeMapping_GetAllAsync.
        /// </summary>
        public ITypeShape<string> String { get; }

        /// <summary>
        /// Each call allocates a new shape object. The argument-state type is a 4-tuple whose items
        /// follow the parameter order (search, filter, includes, includeDeleted). The invoker reads
        /// Item1 to Item4 in that order, passes the cancellation token as the trailing argument,
        /// and hands the call's result to __returnWriter instead of returning it.
        /// ArgumentStateConstructor starts from a default tuple, so every slot is null or false
        /// until a setter writes it, and arity 4 equals the tuple's element count.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_260_ProductEggSizeMapping_GetAllAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.ProductEggSizeMappingFilter, string[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping>>
        {
            // This name string is repeated as a literal in MethodBaseFactory and in every
            // ReflectionInfoFactory below. Renaming the interface method means changing every
            // copy, because Type.GetMethod returns null when no match is found.
            Name = "ProductEggSizeMapping_GetAllAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_ProductEggSizeMapping,
            ParametersFactory = __CreateMethodParameters_IApiHub_260,
            MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_GetAllAsync", (global::System.Reflection.BindingFlags)(-1), null, [typeof(string), typeof(global::Shared.Common.Filters.ProductEggSizeMappingFilter), typeof(string[]), typeof(bool)], null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.ProductEggSizeMappingFilter, string[], bool)>(default, arity: 4, nestingDepth: 0),
            MethodInvoker = static (__returnWriter, obj, state, __cancellationToken) => __returnWriter(obj.ProductEggSizeMapping_GetAllAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, state.Arguments.Item4, __cancellationToken)),
        };

        /// <summary>
        /// Returns a new array each time it is called. Array order, Position values and tuple slots
        /// line up: Position 0 is Item1 and Position 3 is Item4. Getting any of these out of step
        /// would make a setter write a different argument than the one named.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_260() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.ProductEggSizeMappingFilter, string[], bool)>, string>
            {
                // search is an optional string with a null default, held in Item1. The ?. in
                // ReflectionInfoFactory gives null rather than throwing when the method lookup
                // fails. Index [0] must match Position.
                Position = 0,
                Name = "search",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = null,
                Getter = static state => state.Arguments.Item1,
                Setter = static (ref state, value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_GetAllAsync", (global::System.Reflection.BindingFlags)(-1), null, [typeof(string), typeof(global::Shared.Common.Filters.ProductEggSizeMappingFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.ProductEggSizeMappingFilter, string[], bool)>, global::Shared.Common.Filters.ProductEggSizeMappingFilter>
            {
                // filter occupies Item2 and defaults to null, so a caller that never sets it
                // passes null to the interface method.
                Position = 1,
                Name = "filter",
                ParameterType = ProductEggSizeMappingFilter,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = null,
                Getter = static state => state.Arguments.Item2,
                Setter = static (ref state, value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_GetAllAsync", (global::System.Reflection.BindingFlags)(-1), null, [typeof(string), typeof(global::Shared.Common.Filters.ProductEggSizeMappingFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.ProductEggSizeMappingFilter, string[], bool)>, string[]>
            {
                // includes occupies Item3 here; the same parameter name sits in a different slot
                // in each of the other methods.
                Position = 2,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = null,
                Getter = static state => state.Arguments.Item3,
                Setter = static (ref state, value) => state.Arguments.Item3 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_GetAllAsync", (global::System.Reflection.BindingFlags)(-1), null, [typeof(string), typeof(global::Shared.Common.Filters.ProductEggSizeMappingFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[2],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.ProductEggSizeMappingFilter, string[], bool)>, bool>
            {
                // includeDeleted is a bool, so it is flagged IsNonNullable. A fresh argument state
                // holds false in Item4 until the setter writes it.
                Position = 3,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static state => state.Arguments.Item4,
                Setter = static (ref state, value) => state.Arguments.Item4 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_GetAllAsync", (global::System.Reflection.BindingFlags)(-1), null, [typeof(string), typeof(global::Shared.Common.Filters.ProductEggSizeMappingFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[3],
            },
        ];

        /// <summary>
        /// Argument state is a (DateTime, string[], bool) tuple with arity 3. The invoker passes
        /// Item1, Item2 and Item3 in that order, adds the cancellation token last, and sends the
        /// resulting list to __returnWriter.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_261_ProductEggSizeMapping_GetUpdatedSinceAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping>>
        {
            // Must match the literal used in MethodBaseFactory and in the three
            // ReflectionInfoFactory lookups of __CreateMethodParameters_IApiHub_261.
            Name = "ProductEggSizeMapping_GetUpdatedSinceAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_ProductEggSizeMapping,
            ParametersFactory = __CreateMethodParameters_IApiHub_261,
            MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_GetUpdatedSinceAsync", (global::System.Reflection.BindingFlags)(-1), null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>(default, arity: 3, nestingDepth: 1),
            MethodInvoker = static (__returnWriter, obj, state, __cancellationToken) => __returnWriter(obj.ProductEggSizeMapping_GetUpdatedSinceAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, __cancellationToken)),
        };

        /// <summary>
        /// Three shapes, with Positions 0 to 2 mapped to Item1 to Item3 of the (DateTime, string[],
        /// bool) state.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_261() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, global::System.DateTime>
            {
                // dateTime has no default and is marked IsRequired and IsNonNullable. The setter
                // writes Item1 directly, and a fresh state holds default(DateTime), which is
                // DateTime.MinValue, until it is set.
                Position = 0,
                Name = "dateTime",
                ParameterType = DateTime,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static state => state.Arguments.Item1,
                Setter = static (ref state, value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_GetUpdatedSinceAsync", (global::System.Reflection.BindingFlags)(-1), null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, string[]>
            {
                // Here includes lives in Item2 with index [1], not Item3 as in GetAllAsync. That
                // is why each method builds its own parameter shapes instead of sharing them.
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = null,
                Getter = static state => state.Arguments.Item2,
                Setter = static (ref state, value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_GetUpdatedSinceAsync", (global::System.Reflection.BindingFlags)(-1), null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, bool>
            {
                // includeDeleted reads and writes Item3, and its reflection lookup takes parameter
                // index [2] of the three-argument overload.
                Position = 2,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static state => state.Arguments.Item3,
                Setter = static (ref state, value) => state.Arguments.Item3 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_GetUpdatedSinceAsync", (global::System.Reflection.BindingFlags)(-1), null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[2],
            },
        ];

        /// <summary>
        /// Returns the single-entity ProductEggSizeMapping shape rather than the list shape. The
        /// state tuple (Guid, string[]) has arity 2, and the invoker calls FindByIdAsync with
        /// Item1, Item2 and the cancellation token.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_262_ProductEggSizeMapping_FindByIdAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::Shared.Common.Entities.ProductEggSizeMapping>
        {
            // Repeated verbatim in MethodBaseFactory and both ReflectionInfoFactory lookups below,
            // which select the overload taking exactly Guid and string[].
            Name = "ProductEggSizeMapping_FindByIdAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = ProductEggSizeMapping,
            ParametersFactory = __CreateMethodParameters_IApiHub_262,
            MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_FindByIdAsync", (global::System.Reflection.BindingFlags)(-1), null, [typeof(global::System.Guid), typeof(string[])], null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>(default, arity: 2, nestingDepth: 1),
            MethodInvoker = static (__returnWriter, obj, state, __cancellationToken) => __returnWriter(obj.ProductEggSizeMapping_FindByIdAsync(state.Arguments.Item1, state.Arguments.Item2, __cancellationToken)),
        };

        /// <summary>
        /// Two shapes: Position 0 maps to Item1 (Guid) and Position 1 maps to Item2 (string[]).
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_262() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::System.Guid>
            {
                // id is required and non-nullable, with no default. A fresh state holds Guid.Empty
                // in Item1, and that value is what gets passed if the setter is never called.
                Position = 0,
                Name = "id",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static state => state.Arguments.Item1,
                Setter = static (ref state, value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_FindByIdAsync", (global::System.Reflection.BindingFlags)(-1), null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, string[]>
            {
                // includes defaults to null in Item2; index [1] in the reflection lookup matches
                // Position 1.
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = null,
                Getter = static state => state.Arguments.Item2,
                Setter = static (ref state, value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_FindByIdAsync", (global::System.Reflection.BindingFlags)(-1), null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[1],
            },
        ];

        /// <summary>
        /// Uses the same (Guid, string[]) argument-state type as FindByIdAsync, so the two shapes
        /// differ only in name, return shape (list rather than single entity) and the method the
        /// invoker calls. A state built for one could be filled the same way for the other, so
        /// check which shape is in use.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_263_ProductEggSizeMapping_GetByProductIdAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductEggSizeMapping>>
        {
            // The literal must stay in sync with MethodBaseFactory here and the two
            // ReflectionInfoFactory lookups in __CreateMethodParameters_IApiHub_263.
            Name = "ProductEggSizeMapping_GetByProductIdAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_ProductEggSizeMapping,
            ParametersFactory = __CreateMethodParameters_IApiHub_263,
            MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_GetByProductIdAsync", (global::System.Reflection.BindingFlags)(-1), null, [typeof(global::System.Guid), typeof(string[])], null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>(default, arity: 2, nestingDepth: 1),
            MethodInvoker = static (__returnWriter, obj, state, __cancellationToken) => __returnWriter(obj.ProductEggSizeMapping_GetByProductIdAsync(state.Arguments.Item1, state.Arguments.Item2, __cancellationToken)),
        };

        /// <summary>
        /// Mirrors the FindByIdAsync parameter list: Position 0 is Item1 (Guid) and Position 1 is
        /// Item2 (string[]). Only the reflected method name differs.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_263() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::System.Guid>
            {
                // id is required, written to Item1, and starts as Guid.Empty in a fresh state. Its
                // ParameterInfo comes from index [0] of the GetByProductIdAsync overload.
                Position = 0,
                Name = "id",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static state => state.Arguments.Item1,
                Setter = static (ref state, value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_GetByProductIdAsync", (global::System.Reflection.BindingFlags)(-1), null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, string[]>
            {
                // includes is optional with a null default in Item2. The ?. lets the reflection
                // factory return null instead of throwing if the overload is not found.
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = null,
                Getter = static state => state.Arguments.Item2,
                Setter = static (ref state, value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_GetByProductIdAsync", (global::System.Reflection.BindingFlags)(-1), null, [typeof(global::System.Guid), typeof(string[])], null)?.GetParameters()[1],
            },
        ];
    }
}
