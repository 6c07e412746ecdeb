/*
 * Describes five asynchronous operations of the IApiHub interface as PolyType method and parameter
 * shapes: stepping to the next or previous Terminal from a Guid, and adding, updating and deleting
 * a Terminal. The shapes can be inspected and called through typed delegates, and reflection is
 * used only when MethodInfo or ParameterInfo objects are requested. Each operation has a pair of
 * factories. One builds the method shape, which names the declaring and result type shapes and
 * holds delegates that create an argument state and call the real interface method. The other
 * builds parameter shapes whose setters fill that state slot by slot, so a caller creates the
 * state, sets each argument, then hands the state to the invoker. The factories read the type
 * shape properties declared here, so those must be assigned before any factory runs.
 */
#nullable disable annotations // Specify a nullability context that matches the generated source.

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>The <see cref="ITypeShape" /> representing <see cref="string"/>[].</summary>
        public global::PolyType.ITypeShape<string[]> Array_String { get; }

        /// <summary>The <see cref="ITypeShape" /> representing <see cref="bool"/>.</summary>
        public global::PolyType.ITypeShape<bool> Boolean { get; }

        /// <summary>The <see cref="ITypeShape" /> representing <see cref="global::System.Guid"/>.</summary>
        public global::PolyType.ITypeShape<global::System.Guid> Guid { get; }

        /// <summary>The <see cref="ITypeShape" /> representing <see cref="global::Shared.Common.Interfaces.IApiHub"/>.</summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Interfaces.IApiHub> IApiHub { get; }

        /// <summary>The <see cref="ITypeShape" /> representing <see cref="global::System.Collections.Generic.List{T}"/> of <see cref="global::Shared.Common.Common.SerializableOrderCriterion"/>.</summary>
        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>> List_SerializableOrderCriterion { get; }

        /// <summary>The <see cref="ITypeShape" /> representing <see cref="global::Shared.Common.Common.SerializableOrderCriterion"/>.</summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Common.SerializableOrderCriterion> SerializableOrderCriterion { get; }

        /// <summary>The <see cref="ITypeShape" /> representing <see cref="global::Shared.Common.Entities.Terminal"/>.</summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.Terminal> Terminal { get; }

        /// <summary>
        /// Builds the shape for Terminal_GetNextAsync, which takes a Guid, a list of order criteria
        /// and a string array, and whose awaited result is described by the Terminal shape. The
        /// "346" in the name pairs it with __CreateMethodParameters_IApiHub_346, and the two must
        /// keep matching.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_346_Terminal_GetNextAsync()
        {
            // The three arguments are held together in one value tuple inside SmallArgumentState,
            // so Item1, Item2 and Item3 stand for positions 0, 1 and 2. The parameter getters and
            // setters and the invoker below all depend on that mapping.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::Shared.Common.Entities.Terminal>
            {
                // DeclaringType and ReturnType read this.IApiHub and this.Terminal while this
                // initializer runs, so those properties must already be set. The state constructor
                // starts from a default tuple, which leaves the Guid empty and both references
                // null until setters fill them. MethodInvoker passes the three slots straight to
                // the interface method and returns its result unchanged.
                Name = "Terminal_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Terminal,
                ParametersFactory = __CreateMethodParameters_IApiHub_346,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>(default, 3, 1ul),
                MethodInvoker = static (target, args) => target.Terminal_GetNextAsync(args.Value.Item1, args.Value.Item2, args.Value.Item3),
            };
        }

        /// <summary>
        /// Builds the three parameter shapes for Terminal_GetNextAsync in position order. In each
        /// entry, Position, the tuple slot and the index given to GetParameters() agree. Changing
        /// the interface's parameter order means changing all three in every entry, and in the
        /// invoker as well.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_346()
        {
            // A new array is created on each call, and it is reached only through the
            // ParametersFactory delegate set on the method shape. Nothing here runs until that
            // delegate is invoked.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Guid>
                {
                    // currentId is the only one of the three parameters marked IsRequired and
                    // IsNonNullable, and it has no default. Its getter and setter work on Item1 by
                    // reference, so a write lands in the caller's argument state.
                    // ReflectionInfoFactory uses ?., so a failed lookup yields null for the whole
                    // chain instead of throwing.
                    Position = 0,
                    Name = "currentId",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => global::PolyType.Abstractions.IParameterShape.UnsafeGetValue(ref state.Builder.Item1),
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, global::System.Guid value) => global::PolyType.Abstractions.IParameterShape.UnsafeSetValue(ref state.Builder.Item1, value),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                {
                    // orderCriteria is optional: HasDefaultValue is true, its default is a null
                    // list, and it is neither required nor non-nullable. A caller that never sets
                    // it leaves Item2 null from the default tuple, and the interface method
                    // receives null.
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => global::PolyType.Abstractions.IParameterShape.UnsafeGetValue(ref state.Builder.Item2),
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> value) => global::PolyType.Abstractions.IParameterShape.UnsafeSetValue(ref state.Builder.Item2, value),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, string[]>
                {
                    // includes follows the same rules as orderCriteria: it is optional, null by
                    // default and stored in Item3, which matches element 2 of GetParameters(). For
                    // example, setting only currentId to a Guid g results in the call
                    // Terminal_GetNextAsync(g, null, null).
                    Position = 2,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => global::PolyType.Abstractions.IParameterShape.UnsafeGetValue(ref state.Builder.Item3),
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, string[] value) => global::PolyType.Abstractions.IParameterShape.UnsafeSetValue(ref state.Builder.Item3, value),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Same layout as the GetNextAsync shape, but bound to Terminal_GetPreviousAsync, with
        /// "347" linking it to its own parameter factory. Both methods share the signature (Guid,
        /// List of SerializableOrderCriterion, string[]) and the Terminal result shape.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_347_Terminal_GetPreviousAsync()
        {
            // The generic arguments match those of the GetNextAsync shape exactly, so both produce
            // the same state type. They still describe separate interface methods, and only this
            // shape's invoker calls Terminal_GetPreviousAsync.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::Shared.Common.Entities.Terminal>
            {
                // The Name, MethodBaseFactory and ReflectionInfoFactory lookups all use the string
                // "Terminal_GetPreviousAsync". The Type array in each lookup must list the
                // parameter types in declaration order, or GetMethod finds no match.
                Name = "Terminal_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Terminal,
                ParametersFactory = __CreateMethodParameters_IApiHub_347,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>(default, 3, 1ul),
                MethodInvoker = static (target, args) => target.Terminal_GetPreviousAsync(args.Value.Item1, args.Value.Item2, args.Value.Item3),
            };
        }

        /// <summary>
        /// Parameter shapes for Terminal_GetPreviousAsync. Apart from the method name in the
        /// reflection lookups, they are identical to those for GetNextAsync, so a change to the
        /// shared signature has to be made in both factories.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_347()
        {
            // Each entry's type arguments pair the shared tuple state with that parameter's own
            // type, which is why each setter accepts exactly a Guid, a list or a string array.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Guid>
                {
                    // Required, non-null Guid in Item1. Because Guid is a value type, a state that
                    // was never set still holds Guid.Empty from the default tuple rather than
                    // null.
                    Position = 0,
                    Name = "currentId",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => global::PolyType.Abstractions.IParameterShape.UnsafeGetValue(ref state.Builder.Item1),
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, global::System.Guid value) => global::PolyType.Abstractions.IParameterShape.UnsafeSetValue(ref state.Builder.Item1, value),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
                {
                    // Optional list in Item2 with a null default. Its ReflectionInfoFactory
                    // returns element 1 of GetParameters(), the second declared parameter of
                    // Terminal_GetPreviousAsync.
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => global::PolyType.Abstractions.IParameterShape.UnsafeGetValue(ref state.Builder.Item2),
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> value) => global::PolyType.Abstractions.IParameterShape.UnsafeSetValue(ref state.Builder.Item2, value),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, string[]>
                {
                    // Optional string array in Item3 with a null default. The getter reads the
                    // slot by reference through UnsafeGetValue, so it returns whatever was last
                    // set, or null if nothing was.
                    Position = 2,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state) => global::PolyType.Abstractions.IParameterShape.UnsafeGetValue(ref state.Builder.Item3),
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> state, string[] value) => global::PolyType.Abstractions.IParameterShape.UnsafeSetValue(ref state.Builder.Item3, value),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Shape for Terminal_AddAsync, which takes one Terminal and whose awaited result is
        /// described by the Guid shape. With a single argument, the state holds the Terminal itself
        /// instead of a tuple, so the invoker passes args.Value directly.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_348_Terminal_AddAsync()
        {
            // In SmallArgumentState<Terminal>, the argument is the whole Builder value. That is
            // why the getter and setter in factory 348 target state.Builder itself rather than an
            // Item field.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Terminal>, global::System.Guid>
            {
                // The state constructor starts from default, so the Terminal is null until the
                // parameter setter assigns it. Invoking without setting it hands null to
                // Terminal_AddAsync.
                Name = "Terminal_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_348,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Terminal)}, null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Terminal>(default, 1, 1ul),
                MethodInvoker = static (target, args) => target.Terminal_AddAsync(args.Value),
            };
        }

        /// <summary>
        /// One parameter shape for Terminal_AddAsync, at position 0 and matching
        /// GetParameters()[0]. The "348" suffix pairs this factory with the method shape above.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_348()
        {
            // The Name string below is separate from the reflected ParameterInfo, and nothing here
            // compares the two. A parameter rename in the interface therefore needs that string
            // changed by hand.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Terminal>, global::Shared.Common.Entities.Terminal>
                {
                    // Required and non-nullable. DefaultValue is set to a null Terminal, but
                    // HasDefaultValue keeps its default of false.
                    Position = 0,
                    Name = "supplier",
                    ParameterType = this.Terminal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.Terminal),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Terminal> state) => global::PolyType.Abstractions.IParameterShape.UnsafeGetValue(ref state.Builder),
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Terminal> state, global::Shared.Common.Entities.Terminal value) => global::PolyType.Abstractions.IParameterShape.UnsafeSetValue(ref state.Builder, value),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Terminal)}, null)?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Shape for Terminal_UpdateAsync. It has the same single-Terminal argument state and Guid
        /// result shape as Terminal_AddAsync and is paired with parameter factory 349.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_349_Terminal_UpdateAsync()
        {
            // The generic arguments are identical to those of the AddAsync shape. Only the name,
            // the reflection lookups and the method the invoker calls differ.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Terminal>, global::System.Guid>
            {
                // The invoker forwards the one Terminal in args.Value to Terminal_UpdateAsync and
                // returns its result as is. The lookup's Type array holds just typeof(Terminal),
                // matching the single parameter.
                Name = "Terminal_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_349,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Terminal)}, null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Terminal>(default, 1, 1ul),
                MethodInvoker = static (target, args) => target.Terminal_UpdateAsync(args.Value),
            };
        }

        /// <summary>
        /// Single parameter shape for Terminal_UpdateAsync, stored directly in state.Builder.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_349()
        {
            // Built fresh on each call, so every caller of this factory gets its own array and its
            // own shape instances.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Terminal>, global::Shared.Common.Entities.Terminal>
                {
                    // Same flags as the AddAsync parameter: required, non-nullable, position 0,
                    // and a null DefaultValue without HasDefaultValue. Here ReflectionInfoFactory
                    // resolves against Terminal_UpdateAsync.
                    Position = 0,
                    Name = "supplier",
                    ParameterType = this.Terminal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.Terminal),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Terminal> state) => global::PolyType.Abstractions.IParameterShape.UnsafeGetValue(ref state.Builder),
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Terminal> state, global::Shared.Common.Entities.Terminal value) => global::PolyType.Abstractions.IParameterShape.UnsafeSetValue(ref state.Builder, value),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Terminal)}, null)?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Shape for Terminal_DeleteAsync, whose awaited result uses the Boolean shape. Like Add
        /// and Update it takes one Terminal, and it is paired with parameter factory 350.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_350_Terminal_DeleteAsync()
        {
            // The last generic argument is bool, which makes this the only shape here whose result
            // is neither Terminal nor Guid. ReturnType, this.Boolean, has to stay in step with it.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Terminal>, bool>
            {
                // MethodBaseFactory's lookup ends in !, so it returns the MethodInfo without a
                // null check. If the interface method's name or parameter types changed, the null
                // would reach the caller rather than fail here.
                Name = "Terminal_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_350,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Terminal)}, null)!,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Terminal>(default, 1, 1ul),
                MethodInvoker = static (target, args) => target.Terminal_DeleteAsync(args.Value),
            };
        }

        /// <summary>
        /// Single parameter shape for Terminal_DeleteAsync. As with the others, Position 0, the
        /// state.Builder slot and GetParameters()[0] must agree.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_350()
        {
            // Returns a one-element array, matching the single parameter the invoker reads from
            // args.Value.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Terminal>, global::Shared.Common.Entities.Terminal>
                {
                    // Required, non-nullable Terminal under the name "supplier", read and written
                    // in place on state.Builder. Its ReflectionInfoFactory resolves the first
                    // parameter of Terminal_DeleteAsync.
                    Position = 0,
                    Name = "supplier",
                    ParameterType = this.Terminal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.Terminal),
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Terminal> state) => global::PolyType.Abstractions.IParameterShape.UnsafeGetValue(ref state.Builder),
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Terminal> state, global::Shared.Common.Entities.Terminal value) => global::PolyType.Abstractions.IParameterShape.UnsafeSetValue(ref state.Builder, value),
                    ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Terminal)}, null)?.GetParameters()[0],
                },
            };
        }
    }
}
