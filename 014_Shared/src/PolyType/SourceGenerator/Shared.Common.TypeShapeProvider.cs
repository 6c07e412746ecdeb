/*
 * Describes methods of IApiHub to PolyType so that callers can invoke them through a uniform shape
 * instead of through the interface directly. Each method has a pair of factories. One builds a
 * SourceGenMethodShape that ties the method's name, return type and declaring type to a
 * SmallArgumentState holding its arguments. The other builds the parameter shapes, whose getters
 * and setters address single slots of that state. The order of use is: create an empty state with
 * ArgumentStateConstructor, fill slots through the parameter setters, then hand the state to
 * MethodInvoker, which unpacks it and calls the interface method on the supplied object.
 * Reflection objects are resolved only when their factory lambdas run.
 */
namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::System.Reflection;

    /// <summary>
    /// A source-generated type shape provider.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the four parameter shapes of HandlingUnit_GetUpdatedSinceAsync. Each shape reads
        /// and writes one named element of a (DateTime, Filter, Includes, IncludeDeleted) tuple
        /// inside SmallArgumentState. Position, the tuple element, the Type[] passed to GetMethod
        /// and the GetParameters() index must all agree. If one of them is reordered without the
        /// others, a shape and its reflection data describe different parameters.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_164()
        {
            // A new array and new shape objects are created on every call. Nothing is cached by
            // this method.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, global::Shared.Common.Filters.HandlingUnitFilter Filter, string[] Includes, bool IncludeDeleted)>, global::System.DateTime>
                {
                    // dateTime is the only parameter of this method marked IsRequired, and it has
                    // no default; the other three declare HasDefaultValue. The lambdas are static,
                    // so they cannot capture state and rely only on the ref argument. In
                    // ReflectionInfoFactory, `?.` makes the result null when GetMethod finds no
                    // method with exactly these four parameter types. The [0] indexer is reached
                    // only when a method was found.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, global::Shared.Common.Filters.HandlingUnitFilter Filter, string[] Includes, bool IncludeDeleted)> state) => state.Arguments.DateTime,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, global::Shared.Common.Filters.HandlingUnitFilter Filter, string[] Includes, bool IncludeDeleted)> state, global::System.DateTime value) => state.Arguments.DateTime = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnit_GetUpdatedSinceAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.DateTime), typeof(global::Shared.Common.Filters.HandlingUnitFilter), typeof(string[]), typeof(bool) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, global::Shared.Common.Filters.HandlingUnitFilter Filter, string[] Includes, bool IncludeDeleted)>, global::Shared.Common.Filters.HandlingUnitFilter>
                {
                    // filter carries no IsNonNullable flag, and its DefaultValue is
                    // default(HandlingUnitFilter). The setter writes into the tuple reached
                    // through the ref parameter, so the value lands in the caller's state
                    // variable.
                    Position = 1,
                    Name = "filter",
                    ParameterType = HandlingUnitFilter,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::Shared.Common.Filters.HandlingUnitFilter),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, global::Shared.Common.Filters.HandlingUnitFilter Filter, string[] Includes, bool IncludeDeleted)> state) => state.Arguments.Filter,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, global::Shared.Common.Filters.HandlingUnitFilter Filter, string[] Includes, bool IncludeDeleted)> state, global::Shared.Common.Filters.HandlingUnitFilter value) => state.Arguments.Filter = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnit_GetUpdatedSinceAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.DateTime), typeof(global::Shared.Common.Filters.HandlingUnitFilter), typeof(string[]), typeof(bool) }, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, global::Shared.Common.Filters.HandlingUnitFilter Filter, string[] Includes, bool IncludeDeleted)>, string[]>
                {
                    // includes is a string[] whose DefaultValue is default(string[]), which is
                    // null. The same Array_String type shape is used for the includes parameter of
                    // the other methods in this provider.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, global::Shared.Common.Filters.HandlingUnitFilter Filter, string[] Includes, bool IncludeDeleted)> state) => state.Arguments.Includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, global::Shared.Common.Filters.HandlingUnitFilter Filter, string[] Includes, bool IncludeDeleted)> state, string[] value) => state.Arguments.Includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnit_GetUpdatedSinceAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.DateTime), typeof(global::Shared.Common.Filters.HandlingUnitFilter), typeof(string[]), typeof(bool) }, null)?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, global::Shared.Common.Filters.HandlingUnitFilter Filter, string[] Includes, bool IncludeDeleted)>, bool>
                {
                    // includeDeleted is a bool, so it is marked IsNonNullable. HasDefaultValue is
                    // true, but no DefaultValue is assigned in this initializer, unlike the three
                    // parameters before it. Index [3] in ReflectionInfoFactory is the last of the
                    // four types in the lookup array.
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, global::Shared.Common.Filters.HandlingUnitFilter Filter, string[] Includes, bool IncludeDeleted)> state) => state.Arguments.IncludeDeleted,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, global::Shared.Common.Filters.HandlingUnitFilter Filter, string[] Includes, bool IncludeDeleted)> state, bool value) => state.Arguments.IncludeDeleted = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnit_GetUpdatedSinceAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.DateTime), typeof(global::Shared.Common.Filters.HandlingUnitFilter), typeof(string[]), typeof(bool) }, null)?.GetParameters()[3],
                },
            ];
        }

        /// <summary>
        /// Method shape for HandlingUnit_GetByIdsAsync. Its arguments live in an
        /// (IEnumerable&lt;Guid&gt; Ids, string[] Includes) tuple. MethodInvoker passes Ids and
        /// then Includes, in that order, to the interface call on obj. ReturnType is
        /// List&lt;HandlingUnit&gt; and IsAsync is set.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_165_HandlingUnit_GetByIdsAsync()
        {
            // The 2 equals the number of parameter shapes. 1UL has only bit 0 set, which is the
            // single position marked IsRequired. In HandlingUnitType_GetAllAsync, where no
            // parameter is required, the same argument is 0UL. The first argument is the default
            // tuple, so both slots start as null.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> Ids, string[] Includes)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit>>
            {
                // The method is found by this name string in MethodBaseFactory and in every
                // parameter's ReflectionInfoFactory. A rename on the interface therefore makes
                // those lookups return null at run time. MethodInvoker, by contrast, calls the
                // method directly and would fail to compile.
                Name = "HandlingUnit_GetByIdsAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_HandlingUnit,
                ParametersFactory = __CreateMethodParameters_IApiHub_165,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnit_GetByIdsAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>), typeof(string[]) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> Ids, string[] Includes)>(default((global::System.Collections.Generic.IEnumerable<global::System.Guid> Ids, string[] Includes)), 2, 1UL),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub obj, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> Ids, string[] Includes)> state) => obj.HandlingUnit_GetByIdsAsync(state.Arguments.Ids, state.Arguments.Includes),
            };
        }

        /// <summary>
        /// Builds the two parameter shapes of HandlingUnit_GetByIdsAsync over the (Ids, Includes)
        /// tuple. GetParameters() indices 0 and 1 follow the order of the Type[] lookup array.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_165()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> Ids, string[] Includes)>, global::System.Collections.Generic.IEnumerable<global::System.Guid>>
                {
                    // ids is required and non-nullable. Its type is IEnumerable<Guid>, so the
                    // setter accepts any sequence, and the invoker passes it on unchanged. A
                    // DefaultValue is assigned, but HasDefaultValue is not set.
                    Position = 0,
                    Name = "ids",
                    ParameterType = IEnumerable_Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Collections.Generic.IEnumerable<global::System.Guid>),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> Ids, string[] Includes)> state) => state.Arguments.Ids,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> Ids, string[] Includes)> state, global::System.Collections.Generic.IEnumerable<global::System.Guid> value) => state.Arguments.Ids = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnit_GetByIdsAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>), typeof(string[]) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> Ids, string[] Includes)>, string[]>
                {
                    // includes is optional with a null default. It sits at position 1 here,
                    // whereas in HandlingUnit_GetUpdatedSinceAsync the same name is at position 2.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> Ids, string[] Includes)> state) => state.Arguments.Includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> Ids, string[] Includes)> state, string[] value) => state.Arguments.Includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnit_GetByIdsAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>), typeof(string[]) }, null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Method shape for HandlingUnit_SaveAsync, which takes one HandlingUnit and has a Guid as
        /// its ReturnType. With a single parameter, the state is
        /// SmallArgumentState&lt;HandlingUnit&gt; rather than a tuple. Getter, setter and invoker
        /// therefore use state.Arguments as the argument itself.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_166_HandlingUnit_SaveAsync()
        {
            // One parameter, and 1UL sets bit 0, matching the IsRequired flag on handlingUnit. The
            // slot starts as default(HandlingUnit).
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.HandlingUnit>, global::System.Guid>
            {
                // This name string must match the interface method exactly, or the reflection
                // lookups yield null.
                Name = "HandlingUnit_SaveAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_166,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnit_SaveAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::Shared.Common.Entities.HandlingUnit) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.HandlingUnit>(default(global::Shared.Common.Entities.HandlingUnit), 1, 1UL),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub obj, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.HandlingUnit> state) => obj.HandlingUnit_SaveAsync(state.Arguments),
            };
        }

        /// <summary>
        /// Builds the single parameter shape of HandlingUnit_SaveAsync. Its getter and setter read
        /// and write the whole state.Arguments value.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_166()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.HandlingUnit>, global::Shared.Common.Entities.HandlingUnit>
                {
                    // handlingUnit is required and non-nullable. GetParameters()[0] is the only
                    // valid index, because the lookup array lists one type.
                    Position = 0,
                    Name = "handlingUnit",
                    ParameterType = HandlingUnit,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.HandlingUnit),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.HandlingUnit> state) => state.Arguments,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.HandlingUnit> state, global::Shared.Common.Entities.HandlingUnit value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnit_SaveAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::Shared.Common.Entities.HandlingUnit) }, null)?.GetParameters()[0],
                },
            ];
        }

        /// <summary>
        /// Method shape for HandlingUnit_SyncManyAsync, which takes a List&lt;HandlingUnit&gt;.
        /// IsVoidLike is set together with IsAsync, and the result type argument is PolyType's
        /// Unit. This gives the generic method shape a concrete result type for a call that yields
        /// no value.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_167_HandlingUnit_SyncManyAsync()
        {
            // Like HandlingUnit_SaveAsync, a single parameter means the state holds the list
            // directly, not inside a tuple.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit>>, global::PolyType.Abstractions.Unit>
            {
                // Unit appears both as the generic result argument and as ReturnType, and the two
                // must stay in step.
                Name = "HandlingUnit_SyncManyAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_167,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnit_SyncManyAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit>) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit>>(default(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit>), 1, 1UL),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub obj, ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit>> state) => obj.HandlingUnit_SyncManyAsync(state.Arguments),
            };
        }

        /// <summary>
        /// Builds the single parameter shape of HandlingUnit_SyncManyAsync. Its getter and setter
        /// read and write the whole list held in state.Arguments.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_167()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit>>
                {
                    // handlingUnits is required and non-nullable. It reuses the List_HandlingUnit
                    // type shape that serves as the return type of HandlingUnit_GetByIdsAsync.
                    Position = 0,
                    Name = "handlingUnits",
                    ParameterType = List_HandlingUnit,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit>),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit>> state) => state.Arguments,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit>> state, global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit> value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnit_SyncManyAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnit>) }, null)?.GetParameters()[0],
                },
            ];
        }

        /// <summary>
        /// Method shape for HandlingUnitType_GetAllAsync, whose two parameters, Includes and
        /// IncludeDeleted, both declare defaults. The invoker passes both tuple elements in
        /// declaration order and yields a List&lt;HandlingUnitType&gt;.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_168_HandlingUnitType_GetAllAsync()
        {
            // The state is built with a count of 2 and 0UL, which has no bit set. This matches the
            // absence of IsRequired on both parameter shapes of this method.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.HandlingUnitType>>
            {
                // The name string and the Type[] { string[], bool } in MethodBaseFactory must
                // match the interface overload exactly for GetMethod to find it.
                Name = "HandlingUnitType_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_HandlingUnitType,
                ParametersFactory = __CreateMethodParameters_IApiHub_168,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetAllAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(string[]), typeof(bool) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)>(default((string[] Includes, bool IncludeDeleted)), 2, 0UL),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub obj, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)> state) => obj.HandlingUnitType_GetAllAsync(state.Arguments.Includes, state.Arguments.IncludeDeleted),
            };
        }

        /// <summary>
        /// Builds the two parameter shapes of HandlingUnitType_GetAllAsync over the (Includes,
        /// IncludeDeleted) tuple. Neither shape is marked IsRequired.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_168()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)>, string[]>
                {
                    // includes is at position 0 here, so the reflection index is [0]. The same
                    // parameter name is at a different position in the other methods.
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)> state) => state.Arguments.Includes,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)> state, string[] value) => state.Arguments.Includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetAllAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(string[]), typeof(bool) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)>, bool>
                {
                    // includeDeleted is a non-nullable bool with HasDefaultValue set and no
                    // DefaultValue assigned, the same pattern as the includeDeleted parameter of
                    // HandlingUnit_GetUpdatedSinceAsync.
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)> state) => state.Arguments.IncludeDeleted,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[] Includes, bool IncludeDeleted)> state, bool value) => state.Arguments.IncludeDeleted = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetAllAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(string[]), typeof(bool) }, null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Method shape for HandlingUnitType_FindByIdAsync, taking a Guid Id and a string[]
        /// Includes and yielding a single HandlingUnitType rather than a list.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_169_HandlingUnitType_FindByIdAsync()
        {
            // The state is built with a count of 2 and 1UL, the same values as
            // HandlingUnit_GetByIdsAsync. MethodInvoker passes Id and then Includes to the
            // interface method on obj.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)>, global::Shared.Common.Entities.HandlingUnitType>
            {
                // ReturnType is the HandlingUnitType shape itself. The GetMethod lookup uses the
                // exact types Guid and string[], so changing either parameter type on the
                // interface makes MethodBaseFactory return null.
                Name = "HandlingUnitType_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = HandlingUnitType,
                ParametersFactory = __CreateMethodParameters_IApiHub_169,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_FindByIdAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Guid), typeof(string[]) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)>(default((global::System.Guid Id, string[] Includes)), 2, 1UL),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub obj, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, string[] Includes)> state) => obj.HandlingUnitType_FindByIdAsync(state.Arguments.Id, state.Arguments.Includes),
            };
        }
    }
}
