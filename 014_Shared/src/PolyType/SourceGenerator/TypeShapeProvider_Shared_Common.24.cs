/*
 * Describes several members of the `IApiHub` interface to PolyType as method shapes and parameter
 * shapes. Each method shape names the interface method and its result shape, and marks it async.
 * It also supplies a reflection lookup, a factory that builds an empty argument-state holder, and
 * an invoker that calls the method on a target with the values held in that holder. A paired
 * parameters factory describes each argument's position, name, shape and default, plus a getter
 * and setter into the same holder. Tuple item N+1, `Position` N, the reflection parameter index
 * and the argument order in the invoker must all stay in step.
 */
namespace PolyType.SourceGenerator
{
    using System;
    using System.Reflection;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the two parameter shapes whose reflection lookups target `Product_GetFirstAsync`.
        /// The numeric suffix 245 pairs this factory with the method shape that names it as its
        /// `ParametersFactory`. Both parameters are optional, so a holder can be invoked without
        /// setting either one.
        /// </summary>
        IParameterShape[] __CreateMethodParameters_IApiHub_245()
        {
            // A new array is returned on every call, so callers never share a mutable parameter
            // list.
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                {
                    // `Position` 0 must agree with three other things: `Item1` in the getter and
                    // setter, index [0] in the reflection lookup, and the first argument in the
                    // paired invoker. Reordering any one of these alone would read or write the
                    // wrong slot.
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Product_GetFirstAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, string[]>
                {
                    // `DefaultValue` is `default(string[])`, which is `null`. An unset `includes`
                    // therefore reaches the interface method as `null` rather than as an empty
                    // array.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Product_GetFirstAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Describes `Product_GetLastAsync`, which takes an ordering list and an include list and
        /// yields a `Product`. `ReturnType` names `Product` itself rather than a task type, paired
        /// with `IsAsync = true`.
        /// </summary>
        IMethodShape __CreateMethod_IApiHub_246_Product_GetLastAsync()
        {
            // The type arguments are the target interface, the argument-state holder over a
            // two-item tuple, and the result type. The invoker and the parameter accessors below
            // all rely on this exact tuple layout.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::Shared.Common.Entities.Product>
            {
                // `Name`, the reflection name in `MethodBaseFactory` and the method called in
                // `MethodInvoker` all have to match. Renaming the interface method means updating
                // all three.
                Name = "Product_GetLastAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Product,
                ParametersFactory = __CreateMethodParameters_IApiHub_246,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Product_GetLastAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>((default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), default(string[])), 2, 0),
                MethodInvoker = static (target, ref state, ct) => target.Product_GetLastAsync(state.Arguments.Item1, state.Arguments.Item2),
            };
        }

        /// <summary>
        /// Builds the parameter shapes for `Product_GetLastAsync`; its parameter list is the same
        /// as the one built for `Product_GetFirstAsync`. It is referenced from the method shape as
        /// a delegate, not called there, so these shapes are built only when that factory is
        /// invoked.
        /// </summary>
        IParameterShape[] __CreateMethodParameters_IApiHub_246()
        {
            // The array order follows `Position`, so index 0 describes `orderCriteria` and index 1
            // describes `includes`.
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                {
                    // `HasDefaultValue` with `default(...)` as `DefaultValue` means an omitted
                    // ordering list becomes `null`. It is not replaced by an empty list.
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Product_GetLastAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, string[]>
                {
                    // `ReflectionInfoFactory` looks the method up by name and by the exact
                    // parameter type list. If no method matches, the `?.` makes the whole result
                    // `null` instead of throwing, and index [1] assumes `includes` is the second
                    // declared parameter.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Product_GetLastAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Describes `Product_GetNextAsync`, which adds a required `Guid` before the same ordering
        /// and include parameters. The result shape is again `Product`, with `IsAsync = true`.
        /// </summary>
        IMethodShape __CreateMethod_IApiHub_247_Product_GetNextAsync()
        {
            // The holder wraps a three-item tuple. `Item1` is the `Guid`, `Item2` the ordering
            // list and `Item3` the include array, matching the order the invoker passes them.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::Shared.Common.Entities.Product>
            {
                // In the argument-state constructor, the numbers 3 and 1 line up with this
                // method's three tuple items and its one parameter marked `IsRequired`. In the
                // same way, `Product_GetLastAsync` uses 2 and 0 for its two optional parameters.
                Name = "Product_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Product,
                ParametersFactory = __CreateMethodParameters_IApiHub_247,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Product_GetNextAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>((default(Guid), default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), default(string[])), 3, 1),
                MethodInvoker = static (target, ref state, ct) => target.Product_GetNextAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3),
            };
        }

        /// <summary>
        /// Builds the three parameter shapes for `Product_GetNextAsync`. Only the first one is
        /// required; the other two carry null defaults.
        /// </summary>
        IParameterShape[] __CreateMethodParameters_IApiHub_247()
        {
            // Each element's getter and setter reach a different tuple item. Copying an element to
            // a new slot means changing `Position`, the item accessor and the reflection index
            // together.
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, Guid>
                {
                    // `currentId` sets `IsRequired` and `IsNonNullable` and gives no default
                    // value. The `default(Guid)` placed in the holder by the argument-state
                    // constructor, the all-zero `Guid`, only fills the slot until a value is set.
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Product_GetNextAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                {
                    // `orderCriteria` sits at `Position` 1 here, not 0 as in the two-parameter
                    // methods. Its accessors therefore use `Item2`, and its reflection index is
                    // [1].
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Product_GetNextAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, string[]>
                {
                    // `includes` is the third argument, so it maps to `Item3` and reflection index
                    // [2]. Its unset value is `null`.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Product_GetNextAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[2],
                },
            ];
        }

        /// <summary>
        /// Describes `Product_GetPreviousAsync`, whose signature matches `Product_GetNextAsync`
        /// parameter for parameter. The two differ only in the method name used for reflection and
        /// for the invoker call.
        /// </summary>
        IMethodShape __CreateMethod_IApiHub_248_Product_GetPreviousAsync()
        {
            // The state type is the same three-item tuple holder as for `Product_GetNextAsync`.
            // The parameter shapes of one method could describe the other's holder, but each
            // method keeps its own factory.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::Shared.Common.Entities.Product>
            {
                // The invoker passes the tuple items positionally. `Item1`, `Item2` and `Item3`
                // become `currentId`, `orderCriteria` and `includes` on the interface method.
                Name = "Product_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Product,
                ParametersFactory = __CreateMethodParameters_IApiHub_248,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Product_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>((default(Guid), default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), default(string[])), 3, 1),
                MethodInvoker = static (target, ref state, ct) => target.Product_GetPreviousAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3),
            };
        }

        /// <summary>
        /// Builds the parameter shapes for `Product_GetPreviousAsync`; they mirror those of
        /// `Product_GetNextAsync` except for the method name in each reflection lookup.
        /// </summary>
        IParameterShape[] __CreateMethodParameters_IApiHub_248()
        {
            // The order of the three elements must stay `currentId`, `orderCriteria`, `includes`
            // to match `Position` 0 to 2.
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, Guid>
                {
                    // As in the next-item method, the `Guid` has no default value. A caller
                    // building arguments from this shape has to supply it, while the other two may
                    // be left out.
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Product_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                {
                    // The setter writes straight into `Item2` of the holder passed by `ref`.
                    // Repeated sets overwrite the earlier value, and nothing merges them.
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Product_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, string[]>
                {
                    // Reflection index [2] assumes the interface declares `includes` last. A
                    // different declared order would make this return the wrong `ParameterInfo`.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Product_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[2],
                },
            ];
        }

        /// <summary>
        /// Describes `Product_AddAsync`, which takes a single `Product` and yields a `Guid`. Its
        /// parameters come from the factory with suffix 249.
        /// </summary>
        IMethodShape __CreateMethod_IApiHub_249_Product_AddAsync()
        {
            // With only one argument, the holder wraps the `Product` itself instead of a tuple, so
            // there are no item accessors.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.Product>, Guid>
            {
                // The argument-state constructor passes 1 and 1, matching one parameter that
                // counts as required. The invoker hands `state.Arguments` directly to the method
                // as that single argument.
                Name = "Product_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_249,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Product_AddAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.Product)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.Product>(default(global::Shared.Common.Entities.Product), 1, 1),
                MethodInvoker = static (target, ref state, ct) => target.Product_AddAsync(state.Arguments),
            };
        }
    }
}
