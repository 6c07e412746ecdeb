/*
 * Describes five read methods of the IApiHub interface as PolyType method shapes, so a caller can
 * create argument state, fill parameters by position and invoke the interface method through a
 * direct call. Each method shape is paired with a parameter-array builder over the same
 * tuple-backed SmallArgumentState type. The tuple field order, the parameter Position values, the
 * reflection type lists and the argument order in each MethodInvoker must all agree. Reflection is
 * used only inside the factories that recover MethodInfo and ParameterInfo, which look up the
 * member by name plus an exact parameter-type list. The shapes point at type-shape members of this
 * provider such as IApiHub, Series, String and Array_String.
 */
namespace PolyType.SourceGenerator
{
    using System;

    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Shape for Series_FindByIdAsync, whose arguments live in a (Guid Id, string[]? Includes)
        /// tuple inside SmallArgumentState, with Series recorded as the result type.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_312_Series_FindByIdAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[]? Includes)>, global::Shared.Common.Entities.Series>()
        {
            // Name repeats the string literal that MethodBaseFactory passes to GetMethod, so
            // renaming the interface member means changing both; otherwise GetMethod finds no
            // match and returns null. The argument state starts as (Guid.Empty, null) with a count
            // of 2 and a mask of 0b1, whose only set bit is position 0, the one parameter marked
            // IsRequired below. MethodInvoker reads the tuple fields in declared order, so a fresh
            // state with only Id set calls Series_FindByIdAsync(id, null).
            Name = "Series_FindByIdAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Series,
            ParametersFactory = __CreateMethodParameters_IApiHub_312,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Series_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[])}, null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[]? Includes)>((default, default), 2, 0b1),
            MethodInvoker = (obj, state) => obj.Series_FindByIdAsync(state.Arguments.Id, state.Arguments.Includes),
        };

        /// <summary>
        /// Parameter shapes for FindById, listed in Position order. Each Getter returns a ref into
        /// the tuple, so reads see the live field. Each Setter receives the state by reference, so
        /// its write reaches the caller's state variable. ReflectionInfoFactory repeats the method
        /// lookup and uses ?. so a failed lookup yields null instead of throwing, then indexes
        /// GetParameters with the same position.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_312() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[]? Includes)>, global::System.Guid>()
            {
                // id is required and non-nullable with no default. The bit set for position 0 in
                // the state constructor's mask lines up with this IsRequired flag, and until it is
                // set the tuple field holds Guid.Empty from the seed.
                Position = 0,
                Name = "id",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.FromType,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static obj => ref obj.Arguments.Id,
                Setter = static (ref obj, value) => obj.Arguments.Id = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Series_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[])}, null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[]? Includes)>, string[]>()
            {
                // includes is optional with a null default, since default(string[]) is null. This
                // matches the null the state constructor seeds, so an omitted value and the
                // declared default agree. It is not marked IsNonNullable, unlike id.
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.FromType,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static obj => ref obj.Arguments.Includes,
                Setter = static (ref obj, value) => obj.Arguments.Includes = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Series_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[])}, null)?.GetParameters()[1],
            },
        };

        /// <summary>
        /// FindByCode uses the same layout as FindById, but with a string code at position 0. The
        /// lookup type list {string, string[]} selects the member by exact signature, so changing
        /// the interface parameter types without updating every type array here makes
        /// MethodBaseFactory and both ReflectionInfoFactory lambdas return null.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_313_Series_FindByCodeAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string Code, string[]? Includes)>, global::Shared.Common.Entities.Series>()
        {
            // State is seeded with (null, null) for (Code, Includes), with a count of 2 and a mask
            // of 0b1 marking code as the required position. Because code starts as null, the value
            // the invoker passes depends on it being set before MethodInvoker runs.
            Name = "Series_FindByCodeAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Series,
            ParametersFactory = __CreateMethodParameters_IApiHub_313,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Series_FindByCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string), typeof(string[])}, null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string Code, string[]? Includes)>((default, default), 2, 0b1),
            MethodInvoker = (obj, state) => obj.Series_FindByCodeAsync(state.Arguments.Code, state.Arguments.Includes),
        };

        /// <summary>
        /// Parameter shapes for FindByCode, with the same getter, setter and reflection pattern as
        /// the FindById builder, indexed by position.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_313() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string Code, string[]? Includes)>, string>()
            {
                // code is required and non-nullable. DefaultValue is null, but HasDefaultValue is
                // left unset, so no default is advertised for this parameter.
                Position = 0,
                Name = "code",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.FromType,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(string?),
                Getter = static obj => ref obj.Arguments.Code,
                Setter = static (ref obj, value) => obj.Arguments.Code = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Series_FindByCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string), typeof(string[])}, null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string Code, string[]? Includes)>, string[]>()
            {
                // includes mirrors the FindById case: it is optional with a null default, and its
                // ReflectionInfoFactory takes GetParameters()[1].
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.FromType,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static obj => ref obj.Arguments.Includes,
                Setter = static (ref obj, value) => obj.Arguments.Includes = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Series_FindByCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string), typeof(string[])}, null)?.GetParameters()[1],
            },
        };

        /// <summary>
        /// Shape for Series_GetAllAsync, recorded as returning List&lt;Series&gt; through
        /// List_Series. No parameter is required, so the mask is 0b0 and the seed (null, false) is
        /// already a complete call: invoking a fresh state runs Series_GetAllAsync(null, false).
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_314_Series_GetAllAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[]? Includes, bool IncludeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Series>>()
        {
            // The type list {string[], bool} in MethodBaseFactory follows the tuple order
            // (Includes, IncludeDeleted), and MethodInvoker passes state.Arguments in that same
            // order. Swapping any one of them without the others breaks the lookup or misroutes
            // values.
            Name = "Series_GetAllAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_Series,
            ParametersFactory = __CreateMethodParameters_IApiHub_314,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Series_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string[]), typeof(bool)}, null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string[]? Includes, bool IncludeDeleted)>((default, false), 2, 0b0),
            MethodInvoker = (obj, state) => obj.Series_GetAllAsync(state.Arguments.Includes, state.Arguments.IncludeDeleted),
        };

        /// <summary>
        /// Parameter shapes for GetAll. Both are optional, so the builder describes two defaulted
        /// parameters and no required ones.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_314() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]? Includes, bool IncludeDeleted)>, string[]>()
            {
                // includes sits at position 0 here, so its ReflectionInfoFactory reads
                // GetParameters()[0], unlike FindById where includes is index 1. Each Position
                // must match the index used in its own factory.
                Position = 0,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.FromType,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static obj => ref obj.Arguments.Includes,
                Setter = static (ref obj, value) => obj.Arguments.Includes = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Series_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string[]), typeof(bool)}, null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]? Includes, bool IncludeDeleted)>, bool>()
            {
                // includeDeleted sets HasDefaultValue without an explicit DefaultValue. Because
                // bool is a value type it is marked IsNonNullable, and the argument state seeds it
                // with false.
                Position = 1,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = global::PolyType.Abstractions.ParameterKind.FromType,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static obj => ref obj.Arguments.IncludeDeleted,
                Setter = static (ref obj, value) => obj.Arguments.IncludeDeleted = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Series_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string[]), typeof(bool)}, null)?.GetParameters()[1],
            },
        };

        /// <summary>
        /// Shape for Series_GetUpdatedSinceAsync, with three arguments in a (DateTime, Includes,
        /// IncludeDeleted) tuple and List&lt;Series&gt; as its result. The state seed is
        /// (DateTime.MinValue, null, false) with a count of 3. The mask 0b1 marks only position 0,
        /// dateTime, as required.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_315_Series_GetUpdatedSinceAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, string[]? Includes, bool IncludeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Series>>()
        {
            // MethodInvoker unpacks all three tuple fields in position order. For example, a state
            // with only DateTime set to some value d calls Series_GetUpdatedSinceAsync(d, null,
            // false).
            Name = "Series_GetUpdatedSinceAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_Series,
            ParametersFactory = __CreateMethodParameters_IApiHub_315,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Series_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(string[]), typeof(bool)}, null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, string[]? Includes, bool IncludeDeleted)>((default, default, false), 3, 0b1),
            MethodInvoker = (obj, state) => obj.Series_GetUpdatedSinceAsync(state.Arguments.DateTime, state.Arguments.Includes, state.Arguments.IncludeDeleted),
        };

        /// <summary>
        /// Parameter shapes for GetUpdatedSince: one required value followed by two optional ones,
        /// listed in Position order 0 to 2.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_315() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, string[]? Includes, bool IncludeDeleted)>, global::System.DateTime>()
            {
                // dateTime is required and non-nullable with no default. It matches the single bit
                // set in the state mask.
                Position = 0,
                Name = "dateTime",
                ParameterType = DateTime,
                Kind = global::PolyType.Abstractions.ParameterKind.FromType,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static obj => ref obj.Arguments.DateTime,
                Setter = static (ref obj, value) => obj.Arguments.DateTime = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Series_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(string[]), typeof(bool)}, null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, string[]? Includes, bool IncludeDeleted)>, string[]>()
            {
                // includes moves to the middle slot here, position 1, with a null default and
                // GetParameters()[1] for its reflection info.
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.FromType,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static obj => ref obj.Arguments.Includes,
                Setter = static (ref obj, value) => obj.Arguments.Includes = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Series_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(string[]), typeof(bool)}, null)?.GetParameters()[1],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, string[]? Includes, bool IncludeDeleted)>, bool>()
            {
                // includeDeleted is the last slot, position 2, so it reads GetParameters()[2].
                // Like the GetAll case, it declares a default without an explicit value and is
                // seeded as false.
                Position = 2,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = global::PolyType.Abstractions.ParameterKind.FromType,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static obj => ref obj.Arguments.IncludeDeleted,
                Setter = static (ref obj, value) => obj.Arguments.IncludeDeleted = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Series_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(string[]), typeof(bool)}, null)?.GetParameters()[2],
            },
        };

        /// <summary>
        /// Shape for Series_GetPaginatedAsync, with a PaginatedResult&lt;Series&gt; result and a
        /// (Page, PageSize, Search, Includes) tuple seeded as (0, 0, null, null) with a count of 4.
        /// The mask 0b11 sets bits 0 and 1, which, following the bit-per-position pattern of the
        /// other shapes, marks page and pageSize as required and leaves search and includes
        /// optional.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_316_Series_GetPaginatedAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(int Page, int PageSize, string? Search, string[]? Includes)>, global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Series>>()
        {
            // ParametersFactory points at the matching position-indexed builder. MethodBaseFactory
            // resolves the member by the type list {int, int, string, string[]}, and MethodInvoker
            // passes the four tuple fields in that same order.
            Name = "Series_GetPaginatedAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = PaginatedResult_Series,
            ParametersFactory = __CreateMethodParameters_IApiHub_316,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Series_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(int), typeof(int), typeof(string), typeof(string[])}, null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(int Page, int PageSize, string? Search, string[]? Includes)>((default, default, default, default), 4, 0b11),
            MethodInvoker = (obj, state) => obj.Series_GetPaginatedAsync(state.Arguments.Page, state.Arguments.PageSize, state.Arguments.Search, state.Arguments.Includes),
        };
    }
}
