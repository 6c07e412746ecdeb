/*
 * Builds reflection-style shapes for four asynchronous IApiHub methods that produce a User, so a
 * caller can create an argument state, fill it by position and invoke the method on a target
 * without naming it in code. Each method shape pairs a SmallArgumentState, which holds the
 * arguments as a value tuple, with a MethodInvoker that passes the tuple items in order to the
 * interface call. Each parameter factory returns one shape per argument. A shape's Getter and
 * Setter use the tuple item matching its Position, so positions, tuple items and the reflection
 * parameter index must stay aligned. Reflection lookups by name and exact parameter types sit
 * inside factory delegates and run only when those delegates are called.
 */
namespace PolyType.SourceGenerator
{
    using System;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using BindingFlags = System.Reflection.BindingFlags;
    using ParameterModifier = System.Reflection.ParameterModifier;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the shape for User_GetFirstAsync. Both of its arguments have defaults, so a state
        /// that is never written invokes the method with null order criteria and null includes,
        /// because the constructor starts from a default tuple.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_401_User_GetFirstAsync()
        {
            // The generic arguments fix the target as IApiHub, the state as a two-item tuple
            // wrapper and the result as User. Tuple element names are not part of type identity,
            // so the MethodInvoker's unnamed tuple matches this named one, and the lowercase
            // ordercriteria here need not match the parameter Name orderCriteria.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> ordercriteria, string[] includes)>, global::Shared.Common.Entities.User>
            {
                // The Name string must match the interface member, because MethodBaseFactory and
                // every ReflectionInfoFactory look it up by this name together with the exact
                // parameter types. If nothing matches, GetMethod returns null, and the
                // null-forgiving operator passes that null through rather than throwing.
                // ParametersFactory is passed as a delegate, so the parameter shapes are built
                // only when it is invoked.
                Name = "User_GetFirstAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = User,
                ParametersFactory = __CreateMethodParameters_IApiHub_401,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetFirstAsync", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),typeof(string[])], null)!,
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> ordercriteria, string[] includes)>(default, count: 2, writtenArgsMask: 0b00),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => target.User_GetFirstAsync(state.Arguments.Item1, state.Arguments.Item2),
            };
        }

        /// <summary>
        /// Returns the parameter shapes in position order. orderCriteria uses Item1 and
        /// GetParameters()[0], and includes uses Item2 and GetParameters()[1]. Reordering any one
        /// of Position, tuple item or index without the others pairs values with the wrong
        /// metadata.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_401()
        {
            // Both parameters declare HasDefaultValue, and their DefaultValue is default of a
            // reference type, which is null. Neither is marked IsRequired, unlike currentId in the
            // three-argument shapes.
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> ordercriteria, string[] includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                {
                    // Getter and Setter take the state by ref, so the setter writes into the
                    // caller's state variable rather than a local copy. ReflectionInfoFactory uses
                    // ?. so that a failed method lookup yields null parameter info instead of an
                    // exception.
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetFirstAsync", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> ordercriteria, string[] includes)>, string[]>
                {
                    // Position 1 pairs with Item2 and with GetParameters()[1]. Its type is
                    // string[] and its default value comes from default(string[]), which is null.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetFirstAsync", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),typeof(string[])], null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for User_GetLastAsync with the same layout as GetFirst: a two-item
        /// state, count 2, a zero mask and both arguments defaulting to null. Only the member name
        /// in Name, the lookups and the invoked call differ.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_402_User_GetLastAsync()
        {
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> ordercriteria, string[] includes)>, global::Shared.Common.Entities.User>
            {
                // Name, the MethodBaseFactory lookup and both lookups in the 402 parameter factory
                // all spell User_GetLastAsync. If one of them spelled another method's name, the
                // reflection metadata would describe that method while MethodInvoker still called
                // GetLast.
                Name = "User_GetLastAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = User,
                ParametersFactory = __CreateMethodParameters_IApiHub_402,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetLastAsync", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),typeof(string[])], null)!,
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> ordercriteria, string[] includes)>(default, count: 2, writtenArgsMask: 0b00),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => target.User_GetLastAsync(state.Arguments.Item1, state.Arguments.Item2),
            };
        }

        /// <summary>
        /// Parameter shapes for GetLast, mirroring the 401 list. orderCriteria is at position 0
        /// over Item1 and includes is at position 1 over Item2, both with null defaults.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_402()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> ordercriteria, string[] includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                {
                    // ReflectionInfoFactory looks up User_GetLastAsync by the List and string[]
                    // signature and takes parameter 0, which matches Position 0 and Item1.
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetLastAsync", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> ordercriteria, string[] includes)>, string[]>
                {
                    // Position 1 reads and writes Item2 and takes GetParameters()[1], keeping
                    // includes aligned across the state, the shape and the reflection data.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetLastAsync", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),typeof(string[])], null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for User_GetNextAsync, which takes a Guid before the two optional
        /// arguments. The state tuple therefore has three items, and the invoker passes Item1,
        /// Item2 and Item3 in that order.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_403_User_GetNextAsync()
        {
            // The tuple order of Guid, list and array must match the typeof array in every
            // reflection lookup and the Position values in the 403 parameter shapes. Any of these
            // left out of order makes GetMethod return null or pairs values with the wrong
            // parameters.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> ordercriteria, string[] includes)>, global::Shared.Common.Entities.User>
            {
                // The state is created with count 3 and mask 0b001. Compared with 0b00 in the
                // two-argument shapes, only the lowest bit differs, and position 0 holds
                // currentId, the one parameter here marked IsRequired and given no default.
                Name = "User_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = User,
                ParametersFactory = __CreateMethodParameters_IApiHub_403,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetNextAsync", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, [typeof(global::System.Guid),typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),typeof(string[])], null)!,
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> ordercriteria, string[] includes)>(default, count: 3, writtenArgsMask: 0b001),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => target.User_GetNextAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3),
            };
        }

        /// <summary>
        /// Builds three parameter shapes whose positions 0, 1 and 2 map to Item1, Item2 and Item3
        /// and to GetParameters indices 0, 1 and 2. For example, a value written through the
        /// position-2 Setter lands in Item3 and reaches the method as its third argument, includes.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_403()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> ordercriteria, string[] includes)>, global::System.Guid>
                {
                    // currentId is a Guid, a value type, so the shape marks it IsNonNullable. It
                    // is IsRequired and sets neither HasDefaultValue nor DefaultValue, unlike the
                    // two parameters after it.
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetNextAsync", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, [typeof(global::System.Guid),typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> ordercriteria, string[] includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                {
                    // orderCriteria moves from Item1 to Item2 here because currentId takes
                    // position 0. Its reflection index moves to 1 along with it, and its default
                    // is still null.
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetNextAsync", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, [typeof(global::System.Guid),typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),typeof(string[])], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> ordercriteria, string[] includes)>, string[]>
                {
                    // includes sits at Position 2, reading and writing Item3 and using
                    // GetParameters()[2] from the three-type User_GetNextAsync lookup.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetNextAsync", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, [typeof(global::System.Guid),typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),typeof(string[])], null)?.GetParameters()[2],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for User_GetPreviousAsync, which mirrors GetNext in its three-item
        /// state, count 3 and mask 0b001. Only the member name in Name, the lookup and the invoked
        /// call differ.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_404_User_GetPreviousAsync()
        {
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> ordercriteria, string[] includes)>, global::Shared.Common.Entities.User>
            {
                // ParametersFactory points to __CreateMethodParameters_IApiHub_404, passed as a
                // method group, so its parameter shapes are built only when that delegate is
                // invoked.
                Name = "User_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = User,
                ParametersFactory = __CreateMethodParameters_IApiHub_404,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static, null, [typeof(global::System.Guid),typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),typeof(string[])], null)!,
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> ordercriteria, string[] includes)>(default, count: 3, writtenArgsMask: 0b001),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => target.User_GetPreviousAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3),
            };
        }
    }
}
