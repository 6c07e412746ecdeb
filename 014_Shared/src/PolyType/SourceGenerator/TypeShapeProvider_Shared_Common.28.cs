/*
 * Builds PolyType method and parameter shapes for a run of IApiHub production-run operations.
 * Callers can read each method's name, its result shape and its parameters, and can invoke the
 * method through a SmallArgumentState. Each __CreateMethod_ factory returns a SourceGenMethodShape
 * whose ParametersFactory points at the __CreateMethodParameters_ factory with the same number.
 * That factory gives every argument's position, type shape and accessors into the same state type.
 * A caller creates a state with ArgumentStateConstructor, fills slots through the parameter
 * Setters, and passes the state to MethodInvoker, which unpacks Arg0/Arg1 into the interface call.
 * Reflection lookups run only when MethodBaseFactory or ReflectionInfoFactory is invoked.
 */
namespace PolyType.SourceGenerator
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Reflection;
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.ReflectionProvider;
    using global::PolyType.SourceGenModel;
    using global::PolyType.Utilities;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Describes ProductionRun_GetUnfinishedAsync, whose single string[] argument is optional.
        /// Its ReturnType is the List_ProductionRun shape, and IsAsync marks the call as
        /// asynchronous.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_275_ProductionRun_GetUnfinishedAsync()
        {
            // The three type arguments fix the target interface, the argument-state layout (one
            // string[] slot) and the result type the invoker must produce.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<string[]>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRun>>
            {
                // MethodBaseFactory resolves the interface method by name and by the exact
                // parameter list [string[]], searching public, non-public, instance and static
                // members, so an overload with other parameters is not matched.
                // ArgumentStateConstructor starts the slot at null with a count of 1 and a mask of
                // 0. That matches includes being the only parameter and not required.
                Name = "ProductionRun_GetUnfinishedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_ProductionRun,
                ParametersFactory = __CreateMethodParameters_IApiHub_275,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_GetUnfinishedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(string[])], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<string[]>(default(string[])!, 1, (uint)0),
                MethodInvoker = static (obj, arg) => obj.ProductionRun_GetUnfinishedAsync(arg.Arg0),
            };
        }

        /// <summary>
        /// Parameter list for method 275; index 0 maps to Arg0 of
        /// SmallArgumentState&lt;string[]&gt;, the same state type the method shape's invoker
        /// reads.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_275()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<string[]>, string[]>
                {
                    // includes is optional: HasDefaultValue with a null default matches the null
                    // slot ArgumentStateConstructor creates, so a state that is never set passes
                    // null. Getter and Setter take the state by ref, so writes land in the
                    // caller's state. ReflectionInfoFactory repeats the method lookup and takes
                    // parameter 0; the ?. yields null if the lookup finds no method.
                    Position = 0,
                    Name = """includes""",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_GetUnfinishedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(string[])], null)?.GetParameters()[0],
                }
            ];
        }

        /// <summary>
        /// Describes ProductionRun_FinalizeProductionRunAsync, which takes a Guid and a bool and
        /// produces no value, so Unit is its result type.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_276_ProductionRun_FinalizeProductionRunAsync()
        {
            // The two arguments are stored as a value tuple inside SmallArgumentState and exposed
            // as Arg0 and Arg1 in declaration order.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, bool)>, global::PolyType.Abstractions.Unit>
            {
                // IsVoidLike with ReturnType Unit lets a method with no result fit the generic
                // result slot. The state constructor records 2 arguments and mask 3 (binary 11),
                // one bit each for positions 0 and 1, matching both parameters being required. The
                // invoker calls the method with both slots, does not use what the call returns,
                // and yields default(Unit).
                Name = "ProductionRun_FinalizeProductionRunAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_276,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_FinalizeProductionRunAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.Guid), typeof(bool)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid, bool)>((default(global::System.Guid), default(bool)!), 2, (uint)3),
                MethodInvoker = static (obj, arg) => { obj.ProductionRun_FinalizeProductionRunAsync(arg.Arg0, arg.Arg1); return default(global::PolyType.Abstractions.Unit); },
            };
        }

        /// <summary>
        /// Parameters for method 276 in declaration order. In each entry, Position, the Arg0/Arg1
        /// accessors and the GetParameters() index must stay aligned. A mismatch would read or
        /// write the wrong tuple element or report the wrong ParameterInfo.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_276()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, bool)>, global::System.Guid>
                {
                    // productionRunId is a Guid value type, required and non-nullable, with no
                    // DefaultValue given. The state holds default(Guid) here until a Setter writes
                    // the real id.
                    Position = 0,
                    Name = """productionRunId""",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_FinalizeProductionRunAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.Guid), typeof(bool)], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, bool)>, bool>
                {
                    // returnAllReplenishments uses the Boolean shape and reads and writes Arg1.
                    // Its reflection lookup takes parameter index 1 of the same (Guid, bool)
                    // overload.
                    Position = 1,
                    Name = """returnAllReplenishments""",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg1,
                    Setter = static (ref state, value) => state.Arg1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_FinalizeProductionRunAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.Guid), typeof(bool)], null)?.GetParameters()[1],
                }
            ];
        }
        /// <summary>
        /// Describes ProductionRun_SaveAsync, which takes one ProductionRun and has the Guid shape
        /// as its result. Unlike the void-like shapes, its invoker returns the call's result
        /// directly.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_277_ProductionRun_SaveAsync()
        {
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.ProductionRun>, global::System.Guid>
            {
                // The state constructor starts the single slot as a null ProductionRun, with !
                // suppressing the nullable warning. It sets a count of 1 and mask 1 for the one
                // required parameter at position 0.
                Name = "ProductionRun_SaveAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_277,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_SaveAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.ProductionRun)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.ProductionRun>(default(global::Shared.Common.Entities.ProductionRun)!, 1, (uint)1),
                MethodInvoker = static (obj, arg) => obj.ProductionRun_SaveAsync(arg.Arg0),
            };
        }
        /// <summary>
        /// Parameter list for method 277: a single entry bound to Arg0.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_277()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.ProductionRun>, global::Shared.Common.Entities.ProductionRun>
                {
                    // productionRun is required and non-nullable, but the state begins with null
                    // in this slot. A caller must set it before invoking, or the method receives
                    // null.
                    Position = 0,
                    Name = """productionRun""",
                    ParameterType = ProductionRun,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.ProductionRun)!,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_SaveAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.ProductionRun)], null)?.GetParameters()[0],
                }
            ];
        }       
        /// <summary>
        /// Describes ProductionRun_DeleteAsync, a void-like call taking one Guid. With a single
        /// argument, SmallArgumentState wraps the Guid directly rather than a tuple.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_278_ProductionRun_DeleteAsync()
        {
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::System.Guid>, global::PolyType.Abstractions.Unit>
            {
                // Count 1 and mask 1 mark the lone Guid argument as required. No null-forgiving
                // operator is needed because default(Guid) is a non-null value.
                Name = "ProductionRun_DeleteAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_278,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_DeleteAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.Guid)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::System.Guid>(default(global::System.Guid), 1, (uint)1),
                MethodInvoker = static (obj, arg) => { obj.ProductionRun_DeleteAsync(arg.Arg0); return default(global::PolyType.Abstractions.Unit); },
            };
        }
        /// <summary>
        /// Parameter list for method 278. Its only entry mirrors the productionRunId entry of
        /// method 276 but resolves against ProductionRun_DeleteAsync(Guid).
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_278()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<global::System.Guid>, global::System.Guid>
                {
                    // Reads and writes Arg0 of SmallArgumentState<Guid>. The reflection lookup
                    // uses the one-Guid signature, so index 0 is the only valid parameter index.
                    Position = 0,
                    Name = """productionRunId""",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_DeleteAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.Guid)], null)?.GetParameters()[0],
                }
            ];
        }
        /// <summary>
        /// Describes ProductionRun_AddSupplyAsync, a void-like call whose run id and
        /// ProductionRunSupply entity are held together in a (Guid, ProductionRunSupply) tuple.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_279_ProductionRun_AddSupplyAsync()
        {
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, global::Shared.Common.Entities.ProductionRunSupply)>, global::PolyType.Abstractions.Unit>
            {
                // The starting tuple pairs a default Guid with a null supply, with count 2 and
                // mask 3 flagging both positions as required. The invoker forwards Arg0 and Arg1
                // in order and returns default(Unit).
                Name = "ProductionRun_AddSupplyAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_279,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_AddSupplyAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.Guid), typeof(global::Shared.Common.Entities.ProductionRunSupply)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid, global::Shared.Common.Entities.ProductionRunSupply)>((default(global::System.Guid), default(global::Shared.Common.Entities.ProductionRunSupply)!), 2, (uint)3),
                MethodInvoker = static (obj, arg) => { obj.ProductionRun_AddSupplyAsync(arg.Arg0, arg.Arg1); return default(global::PolyType.Abstractions.Unit); },
            };
        }

        /// <summary>
        /// Parameters for method 279: the first is a Guid value and the second an entity, so the
        /// two entries differ in their value type argument and ParameterType shape.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_279()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::Shared.Common.Entities.ProductionRunSupply)>, global::System.Guid>
                {
                    // Position 0 binds to Arg0. The lookup passes both parameter types, so the
                    // method resolves the same way as in MethodBaseFactory.
                    Position = 0,
                    Name = """productionRunId""",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_AddSupplyAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.Guid), typeof(global::Shared.Common.Entities.ProductionRunSupply)], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::Shared.Common.Entities.ProductionRunSupply)>, global::Shared.Common.Entities.ProductionRunSupply>
                {
                    // productionRunSupply at Position 1 starts as null in the state, so it must be
                    // set before invoking. Its ReflectionInfoFactory takes GetParameters()[1].
                    Position = 1,
                    Name = """productionRunSupply""",
                    ParameterType = ProductionRunSupply,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.ProductionRunSupply)!,
                    Getter = static (ref state) => state.Arg1,
                    Setter = static (ref state, value) => state.Arg1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_AddSupplyAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.Guid), typeof(global::Shared.Common.Entities.ProductionRunSupply)], null)?.GetParameters()[1],
                }
            ];
        }

        /// <summary>
        /// Describes ProductionRun_RemoveSupplyAsync, a void-like call taking the run id and the
        /// supply id as two Guids.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_280_ProductionRun_RemoveSupplyAsync()
        {
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, global::System.Guid)>, global::PolyType.Abstractions.Unit>
            {
                // Both slots have the same type, so only order tells them apart: Arg0 is the run
                // id and Arg1 the supply id. Swapping the setters would pass the ids reversed with
                // no type error. Mask 3 marks both as required.
                Name = "ProductionRun_RemoveSupplyAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_280,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_RemoveSupplyAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.Guid), typeof(global::System.Guid)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid, global::System.Guid)>((default(global::System.Guid), default(global::System.Guid)), 2, (uint)3),
                MethodInvoker = static (obj, arg) => { obj.ProductionRun_RemoveSupplyAsync(arg.Arg0, arg.Arg1); return default(global::PolyType.Abstractions.Unit); },
            };
        }
        /// <summary>
        /// Parameters for method 280; the two entries differ only in name, Position, accessor slot
        /// and reflection index.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_280()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Guid)>, global::System.Guid>
                {
                    // productionRunId binds to Arg0 and to parameter 0 of the (Guid, Guid)
                    // overload.
                    Position = 0,
                    Name = """productionRunId""",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_RemoveSupplyAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.Guid), typeof(global::System.Guid)], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Guid)>, global::System.Guid>
                {
                    // productionRunSupplyId shares the Guid shape with productionRunId. Position
                    // 1, Arg1 and GetParameters()[1] keep it on the second argument.
                    Position = 1,
                    Name = """productionRunSupplyId""",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg1,
                    Setter = static (ref state, value) => state.Arg1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_RemoveSupplyAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.Guid), typeof(global::System.Guid)], null)?.GetParameters()[1],
                }
            ];
        }
        /// <summary>
        /// Describes ProductionRun_ActivateSupplyAsync, which has the same (Guid, Guid) signature
        /// and state layout as method 280 but targets a different interface method.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_281_ProductionRun_ActivateSupplyAsync()
        {
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, global::System.Guid)>, global::PolyType.Abstractions.Unit>
            {
                // Mask 3 again marks both Guid positions as required. The invoker forwards Arg0
                // then Arg1 and returns default(Unit), and the parameters come from
                // __CreateMethodParameters_IApiHub_281.
                Name = "ProductionRun_ActivateSupplyAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_281,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_ActivateSupplyAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, [typeof(global::System.Guid), typeof(global::System.Guid)], null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid, global::System.Guid)>((default(global::System.Guid), default(global::System.Guid)), 2, (uint)3),
                MethodInvoker = static (obj, arg) => { obj.ProductionRun_ActivateSupplyAsync(arg.Arg0, arg.Arg1); return default(global::PolyType.Abstractions.Unit); },
            };
        }
    }
}
