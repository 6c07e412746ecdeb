/*
 * Builds descriptions, called method shapes, of five TerminalTemplate methods on IApiHub, so
 * callers can read their names, parameters and return types and invoke them without reflection.
 * Each __CreateMethod_ method returns a SourceGenMethodShape that points at a matching
 * __CreateMethodParameters_ factory. Each parameter shape that factory builds has a getter and a
 * setter into the same SmallArgumentState the method's invoker reads. A caller makes an empty
 * state with ArgumentStateConstructor, fills it through the parameter setters, then hands it to
 * MethodInvoker with an IApiHub target. Reflection objects are looked up only when a factory
 * lambda runs, by method name and exact parameter types.
 */
namespace PolyType.SourceGenerator
{
#pragma warning disable 8765 // Allow obliviously nullable types in a type shape.
#pragma warning disable SA1010
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Describes TerminalTemplate_GetLastAsync, which takes two optional arguments,
        /// orderCriteria and includes, and yields a TerminalTemplate. Both values live in one named
        /// tuple inside the argument state. The parameter shapes from
        /// __CreateMethodParameters_IApiHub_366 read and write that tuple's fields by name, so the
        /// field names and order must stay in step with those shapes and with the invoker below.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_366_TerminalTemplate_GetLastAsync()
        {
            // The type arguments give the target interface, the state that carries the arguments,
            // and the awaited result. The same state type is written out in each parameter shape
            // of __CreateMethodParameters_IApiHub_366, so their getters and setters act on the
            // object this shape's invoker reads.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<
                     global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::Shared.Common.Entities.TerminalTemplate>
                {
                    // MethodBaseFactory finds the interface method by name and by the exact
                    // parameter types, a List of SerializableOrderCriterion and then string[], so
                    // only that overload matches. If the signature changes, GetMethod returns null
                    // rather than some other method. ArgumentStateConstructor starts both tuple
                    // fields at null, which matches their declared defaults. Its 2 and 0 match the
                    // two parameter shapes and the zero of them marked IsRequired. MethodInvoker
                    // passes the tuple fields in declaration order and wraps the call in a
                    // ValueTask of TerminalTemplate.
                    Name = "TerminalTemplate_GetLastAsync",
                    IsPublic = true,
                    IsAsync = true,
                    DeclaringType = this.IApiHub,
                    ReturnType = this.TerminalTemplate,
                    ParametersFactory = __CreateMethodParameters_IApiHub_366,
                    MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>) , typeof(string[]) }, null),
                    ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>((null!, null!), 2, 0),
                    MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate>(target!.TerminalTemplate_GetLastAsync(
                        state.Arguments.orderCriteria, state.Arguments.includes))};
        }

        /// <summary>
        /// Returns a new array of parameter shapes for TerminalTemplate_GetLastAsync on every call.
        /// The method shape holds this method as a delegate, so the array is built only when it is
        /// asked for.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_366()
        {
            // Array order follows Position, and each ReflectionInfoFactory indexes GetParameters()
            // with that same position. Reordering entries without updating both would pair a shape
            // with the wrong ParameterInfo.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<
                        global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                    {
                        // orderCriteria is optional: it has HasDefaultValue with a null default
                        // and no IsRequired flag, so a caller may leave the tuple field at the
                        // null the state constructor put there. Its ReflectionInfoFactory uses ?.
                        // so that a failed method lookup gives null instead of throwing.
                        Position = 0,
                        Name = "orderCriteria",
                        ParameterType = this.List_SerializableOrderCriterion,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsPublic = true,
                        HasDefaultValue = true,
                        DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                        Getter = (ref state) => state.Arguments.orderCriteria,
                        Setter = (ref state, value) => state.Arguments.orderCriteria = value,
                        ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>) , typeof(string[]) }, null)?.GetParameters()[0],
                    },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<
                        global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, string[]>
                    {
                        // includes mirrors orderCriteria: it sits at position 1, is optional with
                        // a null default, and is stored in the second tuple field.
                        Position = 1,
                        Name = "includes",
                        ParameterType = this.Array_String,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsPublic = true,
                        HasDefaultValue = true,
                        DefaultValue = default(string[]),
                        Getter = (ref state) => state.Arguments.includes,
                        Setter = (ref state, value) => state.Arguments.includes = value,
                        ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>) , typeof(string[]) }, null)?.GetParameters()[1],
                    },
            };
        }

        /// <summary>
        /// Describes TerminalTemplate_GetNextAsync, which takes a current id plus the same two
        /// optional arguments as GetLastAsync and yields a TerminalTemplate. All three values share
        /// one named tuple in the argument state.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_367_TerminalTemplate_GetNextAsync()
        {
            // The state tuple puts currentId first. Getters, setters and the invoker reach it by
            // name, while the reflection lookups depend on its position being 0.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<
                     global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::Shared.Common.Entities.TerminalTemplate>
                {
                    // The GetMethod lookup matches Guid, List of SerializableOrderCriterion and
                    // string[], in that order. ArgumentStateConstructor starts currentId at
                    // default, which for Guid is Guid.Empty, and the two reference fields at null.
                    // Its 3 and 1 match the three parameter shapes and the single one, currentId,
                    // marked IsRequired. The invoker forwards all three tuple fields in order to
                    // the target; the ! only silences the compiler, so a null target fails at the
                    // call.
                    Name = "TerminalTemplate_GetNextAsync",
                    IsPublic = true,
                    IsAsync = true,
                    DeclaringType = this.IApiHub,
                    ReturnType = this.TerminalTemplate,
                    ParametersFactory = __CreateMethodParameters_IApiHub_367,
                    MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Guid) , typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>) , typeof(string[]) }, null),
                    ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>((default, null!, null!), 3, 1),
                    MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate>(target!.TerminalTemplate_GetNextAsync(
                        state.Arguments.currentId, state.Arguments.orderCriteria, state.Arguments.includes))};
        }

        /// <summary>
        /// Builds the three parameter shapes for TerminalTemplate_GetNextAsync, in the order the
        /// method declares them.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_367()
        {
            // Entries must be listed by ascending Position, 0 to 2, to line up with both the tuple
            // fields and GetParameters().
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<
                        global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Guid>
                    {
                        // Unlike the other two, currentId is required and non-nullable and has no
                        // default value. The Guid.Empty put there by the state constructor is
                        // therefore not offered as a default; the setter is expected to fill the
                        // field.
                        Position = 0,
                        Name = "currentId",
                        ParameterType = this.Guid,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsRequired = true,
                        IsNonNullable = true,
                        IsPublic = true,
                        Getter = (ref state) => state.Arguments.currentId,
                        Setter = (ref state, value) => state.Arguments.currentId = value,
                        ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Guid) , typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>) , typeof(string[]) }, null)?.GetParameters()[0],
                    },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<
                        global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                    {
                        // Here orderCriteria moves to position 1 because currentId comes first,
                        // and its GetParameters() index moves with it.
                        Position = 1,
                        Name = "orderCriteria",
                        ParameterType = this.List_SerializableOrderCriterion,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsPublic = true,
                        HasDefaultValue = true,
                        DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                        Getter = (ref state) => state.Arguments.orderCriteria,
                        Setter = (ref state, value) => state.Arguments.orderCriteria = value,
                        ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Guid) , typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>) , typeof(string[]) }, null)?.GetParameters()[1],
                    },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<
                        global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, string[]>
                    {
                        // includes is the last parameter, at position 2, and reads
                        // GetParameters()[2].
                        Position = 2,
                        Name = "includes",
                        ParameterType = this.Array_String,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsPublic = true,
                        HasDefaultValue = true,
                        DefaultValue = default(string[]),
                        Getter = (ref state) => state.Arguments.includes,
                        Setter = (ref state, value) => state.Arguments.includes = value,
                        ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Guid) , typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>) , typeof(string[]) }, null)?.GetParameters()[2],
                    },
            };
        }

        /// <summary>
        /// Describes TerminalTemplate_GetPreviousAsync. It has the same three-argument signature
        /// and state layout as TerminalTemplate_GetNextAsync and differs only in the method name
        /// used for lookup and invocation.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_368_TerminalTemplate_GetPreviousAsync()
        {
            // This uses the same state tuple type as the GetNextAsync shape. Each of the two
            // shapes still has its own parameter factory, 367 and 368, bound to its own method
            // name.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<
                     global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::Shared.Common.Entities.TerminalTemplate>
                {
                    // The method is found by name and by the signature Guid, List, string[]. The
                    // state starts with Guid.Empty and two nulls, and the 3 and 1 again match the
                    // three shapes and the one required parameter. The invoker forwards currentId,
                    // orderCriteria and includes in that order.
                    Name = "TerminalTemplate_GetPreviousAsync",
                    IsPublic = true,
                    IsAsync = true,
                    DeclaringType = this.IApiHub,
                    ReturnType = this.TerminalTemplate,
                    ParametersFactory = __CreateMethodParameters_IApiHub_368,
                    MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Guid) , typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>) , typeof(string[]) }, null),
                    ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>((default, null!, null!), 3, 1),
                    MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.TerminalTemplate>(target!.TerminalTemplate_GetPreviousAsync(
                        state.Arguments.currentId, state.Arguments.orderCriteria, state.Arguments.includes))};
        }

        /// <summary>
        /// Builds the parameter shapes for TerminalTemplate_GetPreviousAsync. Every
        /// ReflectionInfoFactory here looks up this method, not GetNextAsync, so renaming the
        /// method means changing each of these strings.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_368()
        {
            // The order, currentId then orderCriteria then includes, has to match both the tuple
            // and the reflected parameter list.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<
                        global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Guid>
                    {
                        // currentId is again required and non-nullable, has no default, and is
                        // stored in the first tuple field.
                        Position = 0,
                        Name = "currentId",
                        ParameterType = this.Guid,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsRequired = true,
                        IsNonNullable = true,
                        IsPublic = true,
                        Getter = (ref state) => state.Arguments.currentId,
                        Setter = (ref state, value) => state.Arguments.currentId = value,
                        ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Guid) , typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>) , typeof(string[]) }, null)?.GetParameters()[0],
                    },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<
                        global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                    {
                        // orderCriteria is optional with a null default, at position 1, matching
                        // GetParameters()[1].
                        Position = 1,
                        Name = "orderCriteria",
                        ParameterType = this.List_SerializableOrderCriterion,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsPublic = true,
                        HasDefaultValue = true,
                        DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                        Getter = (ref state) => state.Arguments.orderCriteria,
                        Setter = (ref state, value) => state.Arguments.orderCriteria = value,
                        ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Guid) , typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>) , typeof(string[]) }, null)?.GetParameters()[1],
                    },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<
                        global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes)>, string[]>
                    {
                        // includes is optional with a null default, at position 2, matching
                        // GetParameters()[2].
                        Position = 2,
                        Name = "includes",
                        ParameterType = this.Array_String,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsPublic = true,
                        HasDefaultValue = true,
                        DefaultValue = default(string[]),
                        Getter = (ref state) => state.Arguments.includes,
                        Setter = (ref state, value) => state.Arguments.includes = value,
                        ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("TerminalTemplate_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::System.Guid) , typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>) , typeof(string[]) }, null)?.GetParameters()[2],
                    },
            };
        }

        /// <summary>
        /// Describes TerminalTemplate_AddAsync, which takes one TerminalTemplate and yields a Guid.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_369_TerminalTemplate_AddAsync()
        {
            // With a single argument, the state holds the TerminalTemplate itself rather than a
            // tuple. The invoker and the parameter getter and setter therefore use state.Arguments
            // directly.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<
                     global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate>, global::System.Guid>
                {
                    // ArgumentStateConstructor starts the argument at null, and its 1 and 1 match
                    // the single parameter shape, which is marked IsRequired. The reflection
                    // lookup matches exactly one TerminalTemplate parameter, and the invoker wraps
                    // the call in a ValueTask of Guid.
                    Name = "TerminalTemplate_AddAsync",
                    IsPublic = true,
                    IsAsync = true,
                    DeclaringType = this.IApiHub,
                    ReturnType = this.Guid,
                    ParametersFactory = __CreateMethodParameters_IApiHub_369,
                    MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("TerminalTemplate_AddAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::Shared.Common.Entities.TerminalTemplate) }, null),
                    ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate>(null!, 1, 1),
                    MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target!.TerminalTemplate_AddAsync(
                        state.Arguments))};
        }

        /// <summary>
        /// Builds the single parameter shape for TerminalTemplate_AddAsync.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_369()
        {
            // The one entry sits at Position 0 and reads GetParameters()[0] of the AddAsync
            // method.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<
                        global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate>, global::Shared.Common.Entities.TerminalTemplate>
                    {
                        // terminalTemplate is required and non-nullable. DefaultValue is set to
                        // null, but HasDefaultValue is not set here, unlike the optional
                        // parameters above. Getter and Setter move the whole argument in and out
                        // of state.Arguments.
                        Position = 0,
                        Name = "terminalTemplate",
                        ParameterType = this.TerminalTemplate,
                        Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                        IsRequired = true,
                        IsNonNullable = true,
                        IsPublic = true,
                        DefaultValue = default(global::Shared.Common.Entities.TerminalTemplate),
                        Getter = (ref state) => state.Arguments,
                        Setter = (ref state, value) => state.Arguments = value,
                        ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("TerminalTemplate_AddAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::Shared.Common.Entities.TerminalTemplate) }, null)?.GetParameters()[0],
                    },
            };
        }

        /// <summary>
        /// Describes TerminalTemplate_UpdateAsync, which has the same single-argument form as
        /// TerminalTemplate_AddAsync: one TerminalTemplate in, a Guid out.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_370_TerminalTemplate_UpdateAsync()
        {
            // The state again holds the TerminalTemplate directly, and its parameter shapes come
            // from __CreateMethodParameters_IApiHub_370.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<
                     global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate>, global::System.Guid>
                {
                    // The method is found by the name TerminalTemplate_UpdateAsync and a single
                    // TerminalTemplate parameter type. As for AddAsync, the state starts at null
                    // with 1 and 1, and the invoker passes state.Arguments straight to the target,
                    // wrapped in a ValueTask of Guid.
                    Name = "TerminalTemplate_UpdateAsync",
                    IsPublic = true,
                    IsAsync = true,
                    DeclaringType = this.IApiHub,
                    ReturnType = this.Guid,
                    ParametersFactory = __CreateMethodParameters_IApiHub_370,
                    MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("TerminalTemplate_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{ typeof(global::Shared.Common.Entities.TerminalTemplate) }, null),
                    ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.TerminalTemplate>(null!, 1, 1),
                    MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target!.TerminalTemplate_UpdateAsync(
                        state.Arguments))};
        }
    }
}
