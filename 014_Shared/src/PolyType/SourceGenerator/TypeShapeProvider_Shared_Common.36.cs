/*
 * Describes several Vehicle methods of the IApiHub interface as PolyType method and parameter
 * shapes, so the arguments can be built and the method invoked through typed delegates. Each
 * method-shape factory names its matching parameter factory through ParametersFactory. Both sides
 * share one SmallArgumentState type, whose Value is a named tuple of the arguments or, for
 * single-argument methods, the argument itself. A caller creates a state with
 * ArgumentStateConstructor, writes arguments through each parameter's Setter, and then passes the
 * state to MethodInvoker, which reads the same fields back and calls the interface method on the
 * target. Reflection objects are produced only when a MethodBaseFactory or ReflectionInfoFactory
 * lambda runs, and each looks the method up by name and exact parameter types.
 */
#nullable enable

namespace PolyType.SourceGenerator
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Parameter shapes for Vehicle_GetLastAsync, whose two parameters are both optional with a
        /// null default. The getters and setters compile against this exact two-field tuple type,
        /// so any state handed to them must be built with the same field names and order.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_414()
        {
            // Array order follows Position, and Position is also the index into GetParameters() in
            // each ReflectionInfoFactory, so the three must stay aligned.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)>, List<global::Shared.Common.Common.SerializableOrderCriterion>?>
                {
                    // The reflection lookup lists List<SerializableOrderCriterion> without the
                    // nullable mark because nullable reference annotations are not part of the
                    // runtime type, and GetParameters()[0] corresponds to Position 0.
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(List<global::Shared.Common.Common.SerializableOrderCriterion>?),
                    Getter = static (ref SmallArgumentState<(List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Value.orderCriteria,
                    Setter = static (ref SmallArgumentState<(List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, List<global::Shared.Common.Common.SerializableOrderCriterion>? value ) => state.Value.orderCriteria = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetLastAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)>, string[]?>
                {
                    // Position 1 is both the second tuple field and GetParameters()[1]. GetMethod
                    // matches the exact type sequence, so if the interface parameters were
                    // reordered without the typeof list changing, the lookup would return null and
                    // this factory would yield null.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]?),
                    Getter = static (ref SmallArgumentState<(List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Value.includes,
                    Setter = static (ref SmallArgumentState<(List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, string[]? value ) => state.Value.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetLastAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Method shape for Vehicle_GetNextAsync, which takes a current id plus optional ordering
        /// and include lists. The type arguments are the declaring interface, the argument state
        /// holding a three-field tuple, and the nullable Vehicle result. IsAsync is set and
        /// ReturnType is the Vehicle shape, matching that third type argument.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_415_Vehicle_GetNextAsync()
        {
            // ArgumentStateConstructor starts the tuple at default, so currentId is Guid.Empty and
            // both lists are null until setters run. MethodInvoker passes the three fields
            // positionally, so the tuple order must equal the interface signature.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)>, global::Shared.Common.Entities.Vehicle?>
            {
                // DeclaringType, ReturnType and ParametersFactory refer to other members of this
                // provider. ParametersFactory is a method group, so the parameter array is built
                // only when that delegate is called.
                Name = "Vehicle_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Vehicle,
                ParametersFactory = __CreateMethodParameters_IApiHub_415,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetNextAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(Guid), typeof(List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)>(default, 3, 1ul),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => target.Vehicle_GetNextAsync(state.Value.currentId, state.Value.orderCriteria, state.Value.includes),
            };
        }

        /// <summary>
        /// Parameter shapes for Vehicle_GetNextAsync, typed against the same three-field state that
        /// the method shape above constructs and invokes with.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_415()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)>, Guid>
                {
                    // currentId is required and non-nullable with no default, unlike the two
                    // optional parameters that follow. Because the state begins at default, a
                    // currentId never stored through the Setter would reach the invoker as
                    // Guid.Empty.
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Value.currentId,
                    Setter = static (ref SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, Guid value ) => state.Value.currentId = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetNextAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(Guid), typeof(List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)>, List<global::Shared.Common.Common.SerializableOrderCriterion>?>
                {
                    // Optional with a null default. The Getter returns whatever the state holds,
                    // which is null until the Setter stores a list.
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(List<global::Shared.Common.Common.SerializableOrderCriterion>?),
                    Getter = static (ref SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Value.orderCriteria,
                    Setter = static (ref SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, List<global::Shared.Common.Common.SerializableOrderCriterion>? value ) => state.Value.orderCriteria = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetNextAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(Guid), typeof(List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)>, string[]?>
                {
                    // Last parameter, at Position 2, matching the third tuple field and
                    // GetParameters()[2]. The ReflectionInfoFactory repeats the full GetMethod
                    // lookup instead of reusing the method shape's result, so each call performs
                    // its own reflection search.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]?),
                    Getter = static (ref SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Value.includes,
                    Setter = static (ref SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, string[]? value ) => state.Value.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetNextAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(Guid), typeof(List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Method shape for Vehicle_GetPreviousAsync. Apart from the method name used for the call
        /// and the lookup, it has the same argument state, tuple layout, defaults and result type
        /// as Vehicle_GetNextAsync.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_416_Vehicle_GetPreviousAsync()
        {
            // The invoker reads currentId, orderCriteria and includes from state.Value in that
            // order and passes them to Vehicle_GetPreviousAsync on the given target. Taking state
            // by ref lets it read the caller's filled state variable directly.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)>, global::Shared.Common.Entities.Vehicle?>
            {
                // Name and MethodBaseFactory both use the string Vehicle_GetPreviousAsync. The
                // factory returns null from GetMethod if no method exists with that name and the
                // exact Guid, List, string[] parameter list.
                Name = "Vehicle_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Vehicle,
                ParametersFactory = __CreateMethodParameters_IApiHub_416,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(Guid), typeof(List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)>(default, 3, 1ul),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => target.Vehicle_GetPreviousAsync(state.Value.currentId, state.Value.orderCriteria, state.Value.includes),
            };
        }

        /// <summary>
        /// Parameter shapes for Vehicle_GetPreviousAsync. They mirror the three built for
        /// Vehicle_GetNextAsync, except that every ReflectionInfoFactory looks up
        /// Vehicle_GetPreviousAsync.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_416()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)>, Guid>
                {
                    // Required Guid at Position 0. The Setter writes into state.Value.currentId
                    // through the ref, so the value is seen by the MethodInvoker that later
                    // receives the same state.
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Value.currentId,
                    Setter = static (ref SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, Guid value ) => state.Value.currentId = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(Guid), typeof(List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)>, List<global::Shared.Common.Common.SerializableOrderCriterion>?>
                {
                    // Optional list at Position 1 with a null default. Nullability on List<...>?
                    // exists only in annotations, so the reflection lookup uses the plain List
                    // type.
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(List<global::Shared.Common.Common.SerializableOrderCriterion>?),
                    Getter = static (ref SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Value.orderCriteria,
                    Setter = static (ref SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, List<global::Shared.Common.Common.SerializableOrderCriterion>? value ) => state.Value.orderCriteria = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(Guid), typeof(List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)>, string[]?>
                {
                    // Optional string array at Position 2. The getter and setter address tuple
                    // fields by name, so renaming a field in the state type means updating every
                    // lambda here and in the matching method shape.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]?),
                    Getter = static (ref SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Value.includes,
                    Setter = static (ref SmallArgumentState<(Guid currentId, List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, string[]? value ) => state.Value.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(Guid), typeof(List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Method shape for Vehicle_AddAsync, which takes one Vehicle and has a Guid result shape.
        /// With a single argument, the state wraps the Vehicle itself rather than a tuple, so the
        /// invoker passes state.Value directly.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_417_Vehicle_AddAsync()
        {
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.Vehicle>, Guid>
            {
                // ArgumentStateConstructor starts state.Value at the default of Vehicle, and it
                // stays there until the parameter Setter stores a value.
                Name = "Vehicle_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_417,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_AddAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.Vehicle)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.Vehicle>(default, 1, 1ul),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<global::Shared.Common.Entities.Vehicle> state) => target.Vehicle_AddAsync(state.Value),
            };
        }

        /// <summary>
        /// Single parameter shape for Vehicle_AddAsync. Its Getter and Setter read and write
        /// state.Value as a whole because there is no tuple field to select.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_417()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.Vehicle>, global::Shared.Common.Entities.Vehicle>
                {
                    // vehicle is required and non-nullable. DefaultValue is assigned but
                    // HasDefaultValue is not set, unlike the optional list parameters elsewhere in
                    // this class. GetParameters()[0] corresponds to Position 0.
                    Position = 0,
                    Name = "vehicle",
                    ParameterType = Vehicle,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.Vehicle?),
                    Getter = static (ref SmallArgumentState<global::Shared.Common.Entities.Vehicle> state) => state.Value,
                    Setter = static (ref SmallArgumentState<global::Shared.Common.Entities.Vehicle> state, global::Shared.Common.Entities.Vehicle value ) => state.Value = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_AddAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.Vehicle)], null)?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Method shape for Vehicle_UpdateAsync, built the same way as the add shape: one Vehicle
        /// argument held directly in the state, a Guid result shape, and a parameter array from
        /// __CreateMethodParameters_IApiHub_418.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_418_Vehicle_UpdateAsync()
        {
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.Vehicle>, Guid>
            {
                // The add and update shapes share the state type SmallArgumentState<Vehicle>. Only
                // Name, the ParametersFactory, the reflection method name and the invoked
                // interface method tell them apart.
                Name = "Vehicle_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_418,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_UpdateAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.Vehicle)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.Vehicle>(default, 1, 1ul),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<global::Shared.Common.Entities.Vehicle> state) => target.Vehicle_UpdateAsync(state.Value),
            };
        }

        /// <summary>
        /// Parameter shape for the vehicle argument of Vehicle_UpdateAsync, identical to the add
        /// version except for the method name in the reflection lookup.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_418()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.Vehicle>, global::Shared.Common.Entities.Vehicle>
                {
                    // Required, non-nullable and at Position 0. When GetMethod finds nothing, the
                    // null-conditional operator skips GetParameters and the indexing, so the
                    // factory returns null instead of throwing.
                    Position = 0,
                    Name = "vehicle",
                    ParameterType = Vehicle,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.Vehicle?),
                    Getter = static (ref SmallArgumentState<global::Shared.Common.Entities.Vehicle> state) => state.Value,
                    Setter = static (ref SmallArgumentState<global::Shared.Common.Entities.Vehicle> state, global::Shared.Common.Entities.Vehicle value ) => state.Value = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_UpdateAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.Vehicle)], null)?.GetParameters()[0],
                },
            };
        }
    }
}
