/*
 * Describes several IApiHub user-lookup methods as PolyType method and parameter shapes, so
 * library code can inspect and call them without writing its own reflection. Each method shape
 * holds a name, flags, a result type and a factory for its parameter shapes, and each parameter
 * shape reads or writes one slot of a typed tuple kept in a SmallArgumentState. A caller makes an
 * empty state through ArgumentStateConstructor, fills slots through the parameter setters, then
 * hands the target and state to MethodInvoker, which casts the target to IApiHub and calls the
 * interface method with the tuple items in order. Lookups of the real MethodInfo and ParameterInfo
 * are deferred to factories and run only when requested. For every method, Position, tuple slot
 * and reflection parameter index have to stay in step.
 */
#nullable enable
#pragma warning disable
using System.Diagnostics.CodeAnalysis;
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new two-entry array on every call, describing the parameters of
        /// IApiHub.User_FindByUsernameAsync. Both entries are typed against
        /// SmallArgumentState&lt;(string, string[])&gt;, so a method shape that uses this list must
        /// create its state with that same tuple type, or the getters and setters cannot apply to
        /// it.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_396() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>, global::System.String>()
            {
                // Position 0 ties this entry to tuple slot Item1 and to GetParameters()[0]; if one
                // of the three changes without the others, the getter, setter and reflection info
                // describe different parameters. username is both required and non-nullable, and
                // ParameterType points at the provider's String shape.
                Position = 0,
                Name = "username",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static state => state.TypedArguments.Item1,
                Setter = static (ref state, value) => state.TypedArguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_FindByUsernameAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>, global::System.String[]>()
            {
                // includes is optional: HasDefaultValue with DefaultValue null means a caller may
                // leave slot Item2 unset, and null is also what a default tuple holds there.
                // Unlike position 0 it is not marked required or non-nullable, so a null array is
                // an accepted value.
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = null,
                Getter = static state => state.TypedArguments.Item2,
                Setter = static (ref state, value) => state.TypedArguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_FindByUsernameAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[1],
            },
        };
        /// <summary>
        /// The three type arguments fix the target interface, the argument tuple (string, string[])
        /// and the result type User. The tuple matches the one in
        /// __CreateMethodParameters_IApiHub_397, which is what lets that list's getters and setters
        /// work on the states this shape creates.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_397_User_FindByPinCodeAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>, global::Shared.Common.Entities.User>()
        {
            // IsAsync marks the call as asynchronous, while ReturnType gives User, the same as the
            // third type argument. ArgumentStateConstructor passes a default tuple, a count of 2
            // and the value 1; in binary 01 that has a bit only for position 0, which lines up
            // with pinCode being the one IsRequired parameter. MethodBaseFactory looks the method
            // up by name across public, non-public, instance and static members with the exact
            // types string and string[], and returns null if none matches.
            Name = "User_FindByPinCodeAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = User,
            ParametersFactory = __CreateMethodParameters_IApiHub_397,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_FindByPinCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.String), typeof(global::System.String[])], null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>(default, 2, 1),
            MethodInvoker = static (target, arguments, cancellationToken) => ((global::Shared.Common.Interfaces.IApiHub)target).User_FindByPinCodeAsync(arguments.TypedArguments.Item1!, arguments.TypedArguments.Item2),
        };
        /// <summary>
        /// Same layout as the username list: Item1 holds pinCode and Item2 holds includes. Each
        /// ReflectionInfoFactory resolves User_FindByPinCodeAsync and then indexes its parameters;
        /// if the method lookup returns null, ?. makes the result null, while an index past the
        /// parameter count would throw.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_397() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>, global::System.String>()
            {
                // pinCode is required and non-nullable. When calling, the invoker applies ! to
                // Item1; that only silences nullable analysis and does not check the value at run
                // time.
                Position = 0,
                Name = "pinCode",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static state => state.TypedArguments.Item1,
                Setter = static (ref state, value) => state.TypedArguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_FindByPinCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>, global::System.String[]>()
            {
                // Optional includes array in slot Item2. Its DefaultValue of null equals what a
                // freshly constructed default tuple holds, so an unset slot and the declared
                // default agree.
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = null,
                Getter = static state => state.TypedArguments.Item2,
                Setter = static (ref state, value) => state.TypedArguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_FindByPinCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[1],
            },
        };
        /// <summary>
        /// Here the second slot is Nullable&lt;Guid&gt;, and the result type is Boolean. The
        /// reflection lookups must pass typeof(Nullable&lt;Guid&gt;) rather than typeof(Guid); with
        /// the wrong type GetMethod finds no match and the factories return null.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_398_User_PinCodeExistsAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.Nullable<global::System.Guid>)>, global::System.Boolean>()
        {
            // ArgumentStateConstructor again uses (default, 2, 1): two slots, with 1 lining up
            // with position 0 as the only IsRequired parameter. The invoker passes Item2 as a
            // Guid? unchanged, so a state that never sets userId passes null for it.
            Name = "User_PinCodeExistsAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Boolean,
            ParametersFactory = __CreateMethodParameters_IApiHub_398,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_PinCodeExistsAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.String), typeof(global::System.Nullable<global::System.Guid>)], null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.Nullable<global::System.Guid>)>(default, 2, 1),
            MethodInvoker = static (target, arguments, cancellationToken) => ((global::Shared.Common.Interfaces.IApiHub)target).User_PinCodeExistsAsync(arguments.TypedArguments.Item1!, arguments.TypedArguments.Item2),
        };
        /// <summary>
        /// Two entries sharing SmallArgumentState&lt;(string, Guid?)&gt;. Because the getters and
        /// setters are typed against this tuple, a change to it has to be made in every generic
        /// argument here and in the matching method shape.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_398() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.Nullable<global::System.Guid>)>, global::System.String>()
            {
                // Required, non-nullable pinCode in slot Item1, resolved as GetParameters()[0] of
                // User_PinCodeExistsAsync.
                Position = 0,
                Name = "pinCode",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static state => state.TypedArguments.Item1,
                Setter = static (ref state, value) => state.TypedArguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_PinCodeExistsAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.String), typeof(global::System.Nullable<global::System.Guid>)], null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.Nullable<global::System.Guid>)>, global::System.Nullable<global::System.Guid>>()
            {
                // userId is optional: HasDefaultValue is set but no DefaultValue is assigned, so
                // the default itself is not stated here. It is neither required nor marked
                // non-nullable, which fits its Nullable<Guid> type.
                Position = 1,
                Name = "userId",
                ParameterType = Nullable_Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static state => state.TypedArguments.Item2,
                Setter = static (ref state, value) => state.TypedArguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_PinCodeExistsAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.String), typeof(global::System.Nullable<global::System.Guid>)], null)?.GetParameters()[1],
            },
        };
        /// <summary>
        /// Three slots (DateTime, string[], bool) with a List&lt;User&gt; result.
        /// ArgumentStateConstructor passes count 3 and value 1, which again lines up with only
        /// position 0, dateTime, being IsRequired. The invoker passes Item1 to Item3 in order
        /// without the ! used on string slots elsewhere.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_399_User_GetUpdatedSinceAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], global::System.Boolean)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.User>>()
        {
            // ReturnType List_User matches the shape's third type argument. MethodBaseFactory
            // needs the exact signature (DateTime, string[], bool); reordering the parameters of
            // the interface method would make it return null.
            Name = "User_GetUpdatedSinceAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_User,
            ParametersFactory = __CreateMethodParameters_IApiHub_399,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)], null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], global::System.Boolean)>(default, 3, 1),
            MethodInvoker = static (target, arguments, cancellationToken) => ((global::Shared.Common.Interfaces.IApiHub)target).User_GetUpdatedSinceAsync(arguments.TypedArguments.Item1, arguments.TypedArguments.Item2, arguments.TypedArguments.Item3),
        };
        /// <summary>
        /// Three entries whose Positions 0, 1 and 2 map to Item1, Item2 and Item3 and to
        /// GetParameters()[0] to [2] of User_GetUpdatedSinceAsync.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_399() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], global::System.Boolean)>, global::System.DateTime>()
            {
                // dateTime is required and, as a value type, non-nullable; it has no DefaultValue.
                // A state that never sets this slot still holds default(DateTime) in Item1, and
                // the invoker passes that on.
                Position = 0,
                Name = "dateTime",
                ParameterType = DateTime,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static state => state.TypedArguments.Item1,
                Setter = static (ref state, value) => state.TypedArguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], global::System.Boolean)>, global::System.String[]>()
            {
                // Optional includes in slot Item2, with the declared default null matching the
                // default tuple value.
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = null,
                Getter = static state => state.TypedArguments.Item2,
                Setter = static (ref state, value) => state.TypedArguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[1],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], global::System.Boolean)>, global::System.Boolean>()
            {
                // includeDeleted is optional but marked non-nullable, which fits its bool type.
                // HasDefaultValue is set without a DefaultValue assignment, so the default is not
                // stated here. It is the last slot, Item3, matched to GetParameters()[2].
                Position = 2,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static state => state.TypedArguments.Item3,
                Setter = static (ref state, value) => state.TypedArguments.Item3 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)], null)?.GetParameters()[2],
            },
        };
        /// <summary>
        /// Four slots (int, int, string, string[]) with a PaginatedResult&lt;User&gt; result. The
        /// state constructor gets (default, 4, 3): four slots, and 3 is binary 11, one bit each for
        /// positions 0 and 1, which lines up with pageNumber and pageSize being the two IsRequired
        /// parameters. search and includes at positions 2 and 3 have no bit.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_400_User_GetPaginatedAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.User>>()
        {
            // ReturnType PaginatedResult_User matches the third type argument. The invoker
            // forwards Item1 to Item4 in declaration order, so the tuple order must match the
            // interface method's parameter order.
            Name = "User_GetPaginatedAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = PaginatedResult_User,
            ParametersFactory = __CreateMethodParameters_IApiHub_400,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[])], null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>(default, 4, 3),
            MethodInvoker = static (target, arguments, cancellationToken) => ((global::Shared.Common.Interfaces.IApiHub)target).User_GetPaginatedAsync(arguments.TypedArguments.Item1, arguments.TypedArguments.Item2, arguments.TypedArguments.Item3, arguments.TypedArguments.Item4),
        };
        /// <summary>
        /// Four entries, Positions 0 to 3, each bound to the same tuple slot number plus one and to
        /// the same GetParameters() index.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_400() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.Int32>()
            {
                // pageNumber is required. No range is enforced here: any Int32, including zero or
                // a negative value, reaches the interface method unchanged.
                Position = 0,
                Name = "pageNumber",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static state => state.TypedArguments.Item1,
                Setter = static (ref state, value) => state.TypedArguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.Int32>()
            {
                // pageSize is required, in slot Item2 and GetParameters()[1]. As with pageNumber,
                // this shape does not bound its value.
                Position = 1,
                Name = "pageSize",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static state => state.TypedArguments.Item2,
                Setter = static (ref state, value) => state.TypedArguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[1],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.String>()
            {
                // search is optional, with default null. It is not marked non-nullable, so an
                // unset Item3 reaches the interface method as null.
                Position = 2,
                Name = "search",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = null,
                Getter = static state => state.TypedArguments.Item3,
                Setter = static (ref state, value) => state.TypedArguments.Item3 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[2],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String, global::System.String[])>, global::System.String[]>()
            {
                // Last optional slot, Item4, with default null; GetParameters()[3] only works
                // while the method keeps at least four parameters.
                Position = 3,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = null,
                Getter = static state => state.TypedArguments.Item4,
                Setter = static (ref state, value) => state.TypedArguments.Item4 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::System.String[])], null)?.GetParameters()[3],
            },
        };
    }
}
#pragma warning restore
#nullable restore
