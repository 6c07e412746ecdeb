/*
 * Describes, for a PolyType source-generated shape provider, how several Location methods of
 * IApiHub can be called: the name, declaring type, return type, parameters and a delegate that
 * makes the call. Each method shape here names a parameter factory that builds one parameter shape
 * per argument. Those parameter shapes read and write fields of a SmallArgumentState, and the
 * method's invoker unpacks that same state into a direct call on an IApiHub target. A caller fills
 * the state through the setters, then passes it by ref to the invoker, so both sides must agree on
 * the tuple layout and field order.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Shared.Common.Common;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
#pragma warning disable CS0618

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Type shapes used by the method and parameter shapes below. They are get-only, so they
        /// can be assigned only during construction. The parameter factories read them each time
        /// they run, not when the factory delegate is stored.
        /// </summary>
        public ITypeShape<global::System.String[]> Array_String { get; }
        /// <summary>
        /// The Guid shape is the currentId parameter type for the next and previous shapes, and the
        /// return type of the add and update shapes.
        /// </summary>
        public ITypeShape<global::System.Guid> Guid { get; }
        /// <summary>
        /// This is the DeclaringType of every method shape in this part, and it is the interface
        /// whose methods the invokers call.
        /// </summary>
        public ITypeShape<global::Shared.Common.Interfaces.IApiHub> IApiHub { get; }
        /// <summary>
        /// The parameter type of each orderCriteria parameter. Every such parameter is optional and
        /// defaults to null, so an unset list reaches the call as null.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>> List_SerializableOrderCriterion { get; }
        /// <summary>
        /// The Location shape is the result of the next and previous shapes and the single
        /// parameter type of the add and update shapes.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.Location> Location { get; }
        public ITypeShape<global::Shared.Common.Common.SerializableOrderCriterion> SerializableOrderCriterion { get; }

        /// <summary>
        /// Builds the parameter list for the two-argument Location_GetLastAsync overload
        /// (orderCriteria, includes). Both are optional with null defaults, so a caller may leave
        /// either one unset and the call still receives null. Getters and setters take the state by
        /// ref, so each setter writes into the caller's own state and not into a temporary.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_191()
            => [new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>>
            {
                // Position 0 must agree with three things: the first tuple field, the
                // GetParameters()[0] index in ReflectionInfoFactory, and the order of the
                // two-element Type[] used in the lookup. If one of these is reordered without the
                // others, the metadata is paired with the wrong argument.
                Position = 0,
                Name = "orderCriteria",
                ParameterType = List_SerializableOrderCriterion,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>),
                Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state) => state.Arguments.orderCriteria,
                Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> value) => state.Arguments.orderCriteria = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_GetLastAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[0]
            }, new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.String[]>
            {
                // The second argument. For example, a setter call with ["Orders"] stores that
                // array in state.Arguments.includes. GetParameters()[1] then resolves the string[]
                // parameter of the (List, string[]) overload. If that overload is renamed or its
                // types change, GetMethod returns null and the ?. yields null reflection info.
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.String[]),
                Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state) => state.Arguments.includes,
                Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state, global::System.String[] value) => state.Arguments.includes = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_GetLastAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[1]
            }];

        /// <summary>
        /// Method shape for Location_GetNextAsync, typed by its IApiHub target, a three-field tuple
        /// state and a Location result. ReturnType is the Location shape itself, and IsAsync is set
        /// separately to mark the call as asynchronous. The parameter list is built later by
        /// calling __CreateMethodParameters_IApiHub_192 through ParametersFactory.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_192_Location_GetNextAsync()
            => new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::Shared.Common.Entities.Location>
            {
                // Name must match the interface member that MethodBaseFactory looks up. The
                // binding flags cover instance, static, public and non-public members, but the
                // Type[] limits the match to the exact (Guid, List, string[]) signature. The
                // ArgumentStateConstructor starts from the default tuple, which holds Guid.Empty
                // for currentId and null for the list and array. The invoker passes the three
                // tuple fields to the target in declaration order.
                Name = "Location_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Location,
                ParametersFactory = __CreateMethodParameters_IApiHub_192,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_GetNextAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>(default((global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)), 3, 1),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state) => target.Location_GetNextAsync(state.Arguments.currentId, state.Arguments.orderCriteria, state.Arguments.includes),
            };

        /// <summary>
        /// Parameter shapes for Location_GetNextAsync. Their Positions 0 to 2, tuple fields and
        /// GetParameters indexes must stay in the same order as the invoker's arguments above.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_192()
            => [new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Guid>
            {
                // currentId is required and non-nullable and has no default value, unlike the two
                // optional parameters after it. The state begins as default, so if this setter is
                // never called the invoker passes Guid.Empty.
                Position = 0,
                Name = "currentId",
                ParameterType = Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state) => state.Arguments.currentId,
                Setter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state, global::System.Guid value) => state.Arguments.currentId = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_GetNextAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[0]
            }, new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>>
            {
                // Optional, with a null default. The default state already holds null, so leaving
                // this setter uncalled gives the same call as setting null explicitly.
                Position = 1,
                Name = "orderCriteria",
                ParameterType = List_SerializableOrderCriterion,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>),
                Getter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state) => state.Arguments.orderCriteria,
                Setter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> value) => state.Arguments.orderCriteria = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_GetNextAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[1]
            }, new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.String[]>
            {
                // The third argument, at index 2 in both the tuple and the reflected parameter
                // array. Its shape is the same as the includes parameter of the two-argument
                // overload; only the Position and lookup signature differ.
                Position = 2,
                Name = "includes",
                ParameterType = Array_String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.String[]),
                Getter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state) => state.Arguments.includes,
                Setter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state, global::System.String[] value) => state.Arguments.includes = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_GetNextAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[2]
            }];

        /// <summary>
        /// Method shape for Location_GetPreviousAsync. Its state tuple, result type and argument
        /// order are identical to those of the next-item shape. It differs only in the member name
        /// used for the reflection lookup and in the method the invoker calls.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_193_Location_GetPreviousAsync()
            => new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::Shared.Common.Entities.Location>
            {
                // As with the next-item shape, the default tuple gives Guid.Empty and two nulls
                // until setters run. The invoker forwards currentId, orderCriteria and includes in
                // that order.
                Name = "Location_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Location,
                ParametersFactory = __CreateMethodParameters_IApiHub_193,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>(default((global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)), 3, 1),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state) => target.Location_GetPreviousAsync(state.Arguments.currentId, state.Arguments.orderCriteria, state.Arguments.includes),
            };

        /// <summary>
        /// Parameter shapes for Location_GetPreviousAsync, which follow the same three-field layout
        /// as __CreateMethodParameters_IApiHub_192. Each reflection lookup searches by this
        /// method's name with the (Guid, List, string[]) signature.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_193()
            => [new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Guid>
            {
                // currentId is required and non-nullable. It has no HasDefaultValue entry, so
                // nothing stands in for it except the Guid.Empty already in the default state.
                Position = 0,
                Name = "currentId",
                ParameterType = Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state) => state.Arguments.currentId,
                Setter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state, global::System.Guid value) => state.Arguments.currentId = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[0]
            }, new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>>
            {
                // Optional list of order criteria at index 1, defaulting to null.
                Position = 1,
                Name = "orderCriteria",
                ParameterType = List_SerializableOrderCriterion,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>),
                Getter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state) => state.Arguments.orderCriteria,
                Setter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> value) => state.Arguments.orderCriteria = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[1]
            }, new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.String[]>
            {
                // Optional includes array at index 2, defaulting to null. GetParameters()[2]
                // relies on the reflected method having exactly the three parameters named in its
                // Type[].
                Position = 2,
                Name = "includes",
                ParameterType = Array_String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.String[]),
                Getter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state) => state.Arguments.includes,
                Setter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)> state, global::System.String[] value) => state.Arguments.includes = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[2]
            }];

        /// <summary>
        /// Method shape for Location_AddAsync. It has one parameter, so SmallArgumentState is typed
        /// by Location itself rather than by a tuple, and state.Arguments is the entity. The result
        /// is described by the Guid shape, with IsAsync marking the call as asynchronous.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_194_Location_AddAsync()
            => new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.Location>, global::System.Guid>
            {
                // The ArgumentStateConstructor starts with a null Location, so the parameter's
                // setter must run before the invoker if the call is to receive an entity. The
                // lookup matches the one-argument (Location) signature only.
                Name = "Location_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_194,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_AddAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Location)}, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.Location>(null, 1, 1),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<global::Shared.Common.Entities.Location> state) => target.Location_AddAsync(state.Arguments),
            };

        /// <summary>
        /// Single parameter shape for Location_AddAsync. Because the state holds the Location
        /// directly, the getter returns state.Arguments as a whole, and the setter replaces it.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_194()
            => [new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.Location>, global::Shared.Common.Entities.Location>
            {
                // The parameter is marked required and non-nullable. DefaultValue is set to null,
                // but HasDefaultValue is left unset, which differs from the optional list and
                // array parameters above. GetParameters()[0] is the only index that can match the
                // one-element Type[].
                Position = 0,
                Name = "location",
                ParameterType = Location,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref SmallArgumentState<global::Shared.Common.Entities.Location> state) => state.Arguments,
                Setter = static (ref SmallArgumentState<global::Shared.Common.Entities.Location> state, global::Shared.Common.Entities.Location value) => state.Arguments = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_AddAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Location)}, null)?.GetParameters()[0]
            }];

        /// <summary>
        /// Method shape for Location_UpdateAsync, built the same way as the add shape. Its state is
        /// typed by Location directly, it starts from a null entity, and its result is described by
        /// the Guid shape. Only the member name and the invoked method differ.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_195_Location_UpdateAsync()
            => new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.Location>, global::System.Guid>
            {
                // Name, MethodBaseFactory and MethodInvoker must all refer to
                // Location_UpdateAsync. If the name were mismatched, reflection would describe one
                // interface method while the invoker called another.
                Name = "Location_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_195,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_UpdateAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Location)}, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.Location>(null, 1, 1),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<global::Shared.Common.Entities.Location> state) => target.Location_UpdateAsync(state.Arguments),
            };

        /// <summary>
        /// Single parameter shape for Location_UpdateAsync. The getter and setter read and replace
        /// the whole Location held in state.Arguments, the same way as for the add method.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_195()
            => [new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.Location>, global::Shared.Common.Entities.Location>
            {
                // The Location parameter is required and non-nullable, with HasDefaultValue unset.
                // Its reflection info resolves the first parameter of the one-argument
                // Location_UpdateAsync signature, and it is null if that signature cannot be
                // found.
                Position = 0,
                Name = "location",
                ParameterType = Location,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref SmallArgumentState<global::Shared.Common.Entities.Location> state) => state.Arguments,
                Setter = static (ref SmallArgumentState<global::Shared.Common.Entities.Location> state, global::Shared.Common.Entities.Location value) => state.Arguments = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_UpdateAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Location)}, null)?.GetParameters()[0]
            }];
    }
}
