/*
 * Builds PolyType method and parameter shapes for several IApiHub operations on UOM entities, so a
 * caller can read their metadata and invoke them without looking them up at call time. Each method
 * shape has a name, a result type and a reflection lookup. Its ArgumentStateConstructor creates a
 * SmallArgumentState that holds the arguments as a tuple, and its MethodInvoker unpacks that tuple
 * into a direct interface call. The matching parameter factory returns shapes whose Getter and
 * Setter read and write one tuple field each, by position. The expected order is: build the state,
 * fill it through the setters, then pass it to the invoker.
 */
namespace PolyType.SourceGenerator
{
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using global::Shared.Common.Interfaces;
    using global::Shared.Common.Filters;
    using global::Shared.Common.Common;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Shapes the two parameters of UOM_FindByIdAsync over a (Guid id, string[]? includes)
        /// tuple; each Position matches both the tuple field order and the index passed to
        /// GetParameters.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_381()
        {
            // A new array and new shape objects are created on every call, so nothing is shared
            // between callers.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(Guid id, string[]? includes)>, Guid>
                {
                    // id has no default and is flagged required and non-nullable, so a caller must
                    // supply it. The Getter reads through state.Value!.Value, while the Setter
                    // goes through GetArgumentState, because Nullable<T>.Value returns a copy
                    // whose fields cannot be assigned.
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Value!.Value.id,
                    Setter = static (ref state, value) => GetArgumentState(ref state).id = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("UOM_FindByIdAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(Guid), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid id, string[]? includes)>, string[]>
                {
                    // includes is optional, and DefaultValue = default is null for string[]. The
                    // Getter's ! only silences the nullable warning, so it can still return null.
                    // If GetMethod finds no match, the ?. makes ReflectionInfoFactory yield null
                    // instead of throwing.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Value!.Value.includes!,
                    Setter = static (ref state, value) => GetArgumentState(ref state).includes = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("UOM_FindByIdAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(Guid), typeof(string[])], null)?.GetParameters()[1],
                }
            };
        }

        /// <summary>
        /// Describes UOM_GetAllAsync, all four of whose parameters have defaults and none of which
        /// is flagged required.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_382_UOM_GetAllAsync()
        {
            // The type arguments fix the target as IApiHub, the argument state as a four-field
            // tuple and the completed result as List<UOM>.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(string? search, UomFilter? filter, string[]? includes, bool includeDeleted)>, List<global::Shared.Common.Entities.UOM>>
            {
                // ParametersFactory is given as a method group and is not called here, so the
                // parameter array is built only when the factory runs. MethodBaseFactory ends in !
                // and so assumes the exact-signature lookup succeeds. The state starts as (null,
                // null, null, false) with count 4 and flag word 0ul, which has no bits set, in
                // line with no parameter being IsRequired.
                Name = "UOM_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_UOM,
                ParametersFactory = __CreateMethodParameters_IApiHub_382,
                MethodBaseFactory = () => typeof(IApiHub).GetMethod("UOM_GetAllAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(string), typeof(UomFilter), typeof(string[]), typeof(bool)], null)!,
                ArgumentStateConstructor = () => new((null, null, null, false), 4, 0ul),
                MethodInvoker = static (IApiHub? target, ref SmallArgumentState<(string? search, UomFilter? filter, string[]? includes, bool includeDeleted)> state) =>
                    target!.UOM_GetAllAsync(state.Value!.Value.search, state.Value!.Value.filter, state.Value!.Value.includes, state.Value!.Value.includeDeleted)
            };
        }

        /// <summary>
        /// Parameter shapes for UOM_GetAllAsync; positions 0 to 3 index both the tuple fields and
        /// the reflected ParameterInfo array.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_382()
        {
            // Array order follows Position, so element i describes tuple field i.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(string? search, UomFilter? filter, string[]? includes, bool includeDeleted)>, string?>
                {
                    // search is an optional string with a null default, and the state constructor
                    // already seeds null here, so leaving it unset passes null to the call.
                    Position = 0,
                    Name = "search",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Value!.Value.search!,
                    Setter = static (ref state, value) => GetArgumentState(ref state).search = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("UOM_GetAllAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(string), typeof(UomFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string? search, UomFilter? filter, string[]? includes, bool includeDeleted)>, UomFilter?>
                {
                    // filter is an optional UomFilter with a null default, read and written the
                    // same way as search.
                    Position = 1,
                    Name = "filter",
                    ParameterType = UomFilter,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Value!.Value.filter!,
                    Setter = static (ref state, value) => GetArgumentState(ref state).filter = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("UOM_GetAllAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(string), typeof(UomFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(string? search, UomFilter? filter, string[]? includes, bool includeDeleted)>, string[]?>
                {
                    // includes sits at position 2 here but at position 1 in the FindById shapes,
                    // so each GetParameters index must follow the signature named in its own
                    // lookup.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Value!.Value.includes!,
                    Setter = static (ref state, value) => GetArgumentState(ref state).includes = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("UOM_GetAllAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(string), typeof(UomFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[2],
                },
                new SourceGenParameterShape<SmallArgumentState<(string? search, UomFilter? filter, string[]? includes, bool includeDeleted)>, bool>
                {
                    // includeDeleted sets HasDefaultValue but no DefaultValue. If it is left
                    // unset, the call receives the false seeded by ArgumentStateConstructor. It is
                    // marked IsNonNullable because a bool cannot be null.
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Value!.Value.includeDeleted,
                    Setter = static (ref state, value) => GetArgumentState(ref state).includeDeleted = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("UOM_GetAllAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(string), typeof(UomFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[3],
                }
            };
        }

        /// <summary>
        /// Describes UOM_GetUpdatedSinceAsync, which has the same shape as UOM_GetAllAsync except
        /// that a required DateTime takes the place of the optional search string.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_383_UOM_GetUpdatedSinceAsync()
        {
            // The tuple's first field is a DateTime, so its Getter returns the value directly with
            // no ! suppression.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(DateTime dateTime, UomFilter? filter, string[]? includes, bool includeDeleted)>, List<global::Shared.Common.Entities.UOM>>
            {
                // The state starts with default(DateTime), which is DateTime.MinValue. The flag
                // word 1ul sets only bit 0, in line with dateTime at position 0 being the only
                // parameter flagged IsRequired.
                Name = "UOM_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_UOM,
                ParametersFactory = __CreateMethodParameters_IApiHub_383,
                MethodBaseFactory = () => typeof(IApiHub).GetMethod("UOM_GetUpdatedSinceAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(DateTime), typeof(UomFilter), typeof(string[]), typeof(bool)], null)!,
                ArgumentStateConstructor = () => new((default(DateTime), null, null, false), 4, 1ul),
                MethodInvoker = static (IApiHub? target, ref SmallArgumentState<(DateTime dateTime, UomFilter? filter, string[]? includes, bool includeDeleted)> state) =>
                    target!.UOM_GetUpdatedSinceAsync(state.Value!.Value.dateTime, state.Value!.Value.filter, state.Value!.Value.includes, state.Value!.Value.includeDeleted)
            };
        }

        /// <summary>
        /// Positions 1 to 3 repeat the filter, includes and includeDeleted shapes of
        /// UOM_GetAllAsync; only the method name in each reflection lookup differs.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_383()
        {
            // Reordering these elements would break the match between Position, tuple field and
            // GetParameters index.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(DateTime dateTime, UomFilter? filter, string[]? includes, bool includeDeleted)>, DateTime>
                {
                    // dateTime is required and non-nullable with no default, so a caller should
                    // set it through the Setter before invoking; otherwise the call receives
                    // DateTime.MinValue.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Value!.Value.dateTime,
                    Setter = static (ref state, value) => GetArgumentState(ref state).dateTime = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("UOM_GetUpdatedSinceAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(DateTime), typeof(UomFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(DateTime dateTime, UomFilter? filter, string[]? includes, bool includeDeleted)>, UomFilter?>
                {
                    // filter is optional with a null default and behaves exactly as in
                    // UOM_GetAllAsync.
                    Position = 1,
                    Name = "filter",
                    ParameterType = UomFilter,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Value!.Value.filter!,
                    Setter = static (ref state, value) => GetArgumentState(ref state).filter = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("UOM_GetUpdatedSinceAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(DateTime), typeof(UomFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(DateTime dateTime, UomFilter? filter, string[]? includes, bool includeDeleted)>, string[]?>
                {
                    // includes is optional with a null default; the Getter's ! does not prevent a
                    // null result.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Value!.Value.includes!,
                    Setter = static (ref state, value) => GetArgumentState(ref state).includes = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("UOM_GetUpdatedSinceAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(DateTime), typeof(UomFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[2],
                },
                new SourceGenParameterShape<SmallArgumentState<(DateTime dateTime, UomFilter? filter, string[]? includes, bool includeDeleted)>, bool>
                {
                    // includeDeleted defaults to the false placed in the tuple by
                    // ArgumentStateConstructor, since no DefaultValue is set here.
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Value!.Value.includeDeleted,
                    Setter = static (ref state, value) => GetArgumentState(ref state).includeDeleted = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("UOM_GetUpdatedSinceAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(DateTime), typeof(UomFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[3],
                }
            };
        }

        /// <summary>
        /// Describes UOM_GetPaginatedAsync, whose completed result is a PaginatedResult&lt;UOM&gt;
        /// rather than a List&lt;UOM&gt;.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_384_UOM_GetPaginatedAsync()
        {
            // The argument state is a five-field tuple, with the two int paging values first, then
            // search, filter and includes.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(int pageIndex, int pageSize, string? search, UomFilter? filter, string[]? includes)>, PaginatedResult<global::Shared.Common.Entities.UOM>>
            {
                // The state starts as (0, 0, null, null, null) with count 5 and flag word 3ul,
                // binary 11, which sets bits 0 and 1. By the same pattern as 1ul for dateTime,
                // that marks pageIndex and pageSize as the values a caller is expected to supply.
                // The invoker passes all five fields in declaration order.
                Name = "UOM_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PaginatedResult_UOM,
                ParametersFactory = __CreateMethodParameters_IApiHub_384,
                MethodBaseFactory = () => typeof(IApiHub).GetMethod("UOM_GetPaginatedAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(int), typeof(int), typeof(string), typeof(UomFilter), typeof(string[])], null)!,
                ArgumentStateConstructor = () => new((0, 0, null, null, null), 5, 3ul),
                MethodInvoker = static (IApiHub? target, ref SmallArgumentState<(int pageIndex, int pageSize, string? search, UomFilter? filter, string[]? includes)> state) =>
                    target!.UOM_GetPaginatedAsync(state.Value!.Value.pageIndex, state.Value!.Value.pageSize, state.Value!.Value.search, state.Value!.Value.filter, state.Value!.Value.includes)
            };
        }
    }
}
