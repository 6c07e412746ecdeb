/*
 * Describes six members of the IApiHub interface as PolyType method shapes, so that shape-driven
 * code can call them without knowing their signatures. Each method shape has a matching factory
 * that returns its parameter shapes. A caller first gets a fresh argument state from
 * ArgumentStateConstructor, then writes values through the parameter Setters by position.
 * MethodInvoker then reads Arg0/Arg1 from that state and awaits the hub call on the target. The
 * reflection factories look up the real MethodInfo or ParameterInfo only when they are invoked,
 * matching the method by its name string and an exact parameter-type array.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Each call to this expression-bodied method builds a new shape instance. The generic
        /// arguments fix the target as IApiHub, the argument state as a (Guid, Guid) tuple and the
        /// result as Unit. All three must agree with the lambdas below, which read and write
        /// exactly those slots.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_306_ProductionRun_FinishBatchAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid)>, global::PolyType.Abstractions.Unit>
        {
            // The same string is passed to GetMethod in MethodBaseFactory and in both
            // ReflectionInfoFactory lambdas. If the interface member is renamed without updating
            // all three, those lookups return null instead of failing at build time.
            Name = "ProductionRun_FinishBatchAsync",
            IsPublic = true,
            IsVoidLike = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Unit,
            ParametersFactory = __CreateMethodParameters_IApiHub_306,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_FinishBatchAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(global::System.Guid),typeof(global::System.Guid)}, null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid)>((default, default), 2, 3UL),
            MethodInvoker = static (ref target, ref arguments) =>
            {
                // The null-forgiving target! only silences the nullable warning; nothing checks
                // the target here. A null hub would therefore throw when the interface method is
                // called inside Invoke. Arg0 and Arg1 are read straight from the ref state, so
                // whatever the Setters stored is what the hub receives.
                return Invoke(target!, arguments.Arg0, arguments.Arg1);
                // A static local async function turns the hub's awaitable into the ValueTask<Unit>
                // that the invoker must return. Being static, it cannot capture the lambda's ref
                // parameters, so the values are passed in explicitly.
                static async global::System.Threading.Tasks.ValueTask<global::PolyType.Abstractions.Unit> Invoke(global::Shared.Common.Interfaces.IApiHub hub, global::System.Guid productionRunId, global::System.Guid productionBatchId)
                {
                    // Any exception thrown by the hub call is captured in the returned ValueTask
                    // rather than thrown from MethodInvoker itself.
                    await hub.ProductionRun_FinishBatchAsync(productionRunId, productionBatchId);
                    // Unit is the placeholder result that goes with IsVoidLike = true, so callers
                    // get a uniform ValueTask<Unit> even though the hub method yields no value.
                    return default;
                }
            },
        };

        /// <summary>
        /// Array order, Position, the ArgN slot used by Getter/Setter and the index into
        /// GetParameters() must all line up; changing one without the others would bind values to
        /// the wrong parameter.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_306() => [new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid)>, global::System.Guid>
        {
            // Position 0 maps to Arg0 and GetParameters()[0]. Both parameters are Guid and
            // required, which matches the mask 3UL (bits 0 and 1 set) passed to the argument state
            // above.
            Position = 0,
            Name = "productionRunId",
            ParameterType = Guid,
            Kind = default,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref arguments) => arguments.Arg0,
            Setter = static (ref arguments, value) => arguments.Arg0 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_FinishBatchAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(global::System.Guid),typeof(global::System.Guid)}, null)?.GetParameters()[0],
        }, new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid)>, global::System.Guid>
        {
            // Both slots are Guid, so swapping Position, Arg1 or the GetParameters index with the
            // first parameter would still compile. It would silently send the batch id as the run
            // id.
            Position = 1,
            Name = "productionBatchId",
            ParameterType = Guid,
            Kind = default,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref arguments) => arguments.Arg1,
            Setter = static (ref arguments, value) => arguments.Arg1 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_FinishBatchAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(global::System.Guid),typeof(global::System.Guid)}, null)?.GetParameters()[1],
        }];
        /// <summary>
        /// With a single argument the state is SmallArgumentState&lt;Guid&gt; rather than a tuple.
        /// The constructor below passes a count of 1 and the mask 1UL, setting only bit 0 for the
        /// one required parameter at Position 0.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_307_ProductionRun_IsEggGraderCommittedAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid>, bool>
        {
            // IsVoidLike is absent here because the method produces a real bool, and ReturnType
            // names the Boolean shape.
            Name = "ProductionRun_IsEggGraderCommittedAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Boolean,
            ParametersFactory = __CreateMethodParameters_IApiHub_307,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_IsEggGraderCommittedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(global::System.Guid)}, null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid>(default, 1, 1UL),
            MethodInvoker = static (ref target, ref arguments) =>
            {
                // The lone argument is still read through Arg0, because the one-parameter state
                // exposes its value in that slot just as the tuple states do.
                return Invoke(target!, arguments.Arg0);
                // The awaited bool is passed straight through as the ValueTask<bool> result, with
                // no Unit adaptation. This differs from the finish-batch invoker above.
                static async global::System.Threading.Tasks.ValueTask<bool> Invoke(global::Shared.Common.Interfaces.IApiHub hub, global::System.Guid eggGraderId) => await hub.ProductionRun_IsEggGraderCommittedAsync(eggGraderId);
            },
        };

        /// <summary>
        /// A one-element array, since the hub method takes only the eggGraderId.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_307() => [new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid>, global::System.Guid>
        {
            // The ReflectionInfoFactory lookup uses the one-element type array { Guid }, so an
            // added overload with a different signature would not be picked up by mistake.
            Position = 0,
            Name = "eggGraderId",
            ParameterType = Guid,
            Kind = default,
            IsRequired = true,
            IsNonNullable = true,
            IsPublic = true,
            Getter = static (ref arguments) => arguments.Arg0,
            Setter = static (ref arguments, value) => arguments.Arg0 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_IsEggGraderCommittedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(global::System.Guid)}, null)?.GetParameters()[0],
        }];
        /// <summary>
        /// The state tuple is (string[]?, bool) and the constructor passes the mask 0UL. No
        /// parameter here is marked IsRequired; both have HasDefaultValue, so a caller may invoke
        /// without setting either. The fresh state then holds null and false.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_308_ProductionRunStatus_GetAllAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunStatus>>
        {
            // The result shape List_ProductionRunStatus must describe the same
            // List<ProductionRunStatus> named in the generic argument, or consumers would
            // interpret the awaited value with the wrong shape.
            Name = "ProductionRunStatus_GetAllAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_ProductionRunStatus,
            ParametersFactory = __CreateMethodParameters_IApiHub_308,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRunStatus_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(string[]),typeof(bool)}, null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>((default, default), 2, 0UL),
            MethodInvoker = static (ref target, ref arguments) =>
            {
                // Unset arguments arrive as the state's defaults: a null includes array and
                // includeDeleted false.
                return Invoke(target!, arguments.Arg0, arguments.Arg1);
                // includes is forwarded as-is, including null; what null means is left to the hub
                // implementation.
                static async global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunStatus>> Invoke(global::Shared.Common.Interfaces.IApiHub hub, string[]? includes, bool includeDeleted) => await hub.ProductionRunStatus_GetAllAsync(includes, includeDeleted);
            },
        };

        /// <summary>
        /// The reflection type array uses typeof(string[]) for the string[]? parameter. Nullable
        /// reference annotations do not exist as separate runtime types, so this still matches the
        /// real signature.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_308() => [new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, string[]>
        {
            // IsNonNullable is not set, so null is an acceptable value. DefaultValue = null
            // reports the declared default that consumers may use when the argument is omitted.
            Position = 0,
            Name = "includes",
            ParameterType = Array_String,
            Kind = default,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = null,
            Getter = static (ref arguments) => arguments.Arg0,
            Setter = static (ref arguments, value) => arguments.Arg0 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRunStatus_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(string[]),typeof(bool)}, null)?.GetParameters()[0],
        }, new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, bool>
        {
            // IsNonNullable is true because bool is a value type. HasDefaultValue is true, but no
            // DefaultValue is assigned in this initializer.
            Position = 1,
            Name = "includeDeleted",
            ParameterType = Boolean,
            Kind = default,
            IsNonNullable = true,
            IsPublic = true,
            HasDefaultValue = true,
            Getter = static (ref arguments) => arguments.Arg1,
            Setter = static (ref arguments, value) => arguments.Arg1 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRunStatus_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(string[]),typeof(bool)}, null)?.GetParameters()[1],
        }];
        /// <summary>
        /// Same layout as the ProductionRunStatus shape: an optional (string[]?, bool) state with
        /// mask 0UL. Only the name and the result type List&lt;ProductionRunSupplyStatus&gt;
        /// differ.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_309_ProductionRunSupplyStatus_GetAllAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupplyStatus>>
        {
            // Must stay identical to the GetMethod name strings below, which are the only link
            // between this shape and the real interface method.
            Name = "ProductionRunSupplyStatus_GetAllAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_ProductionRunSupplyStatus,
            ParametersFactory = __CreateMethodParameters_IApiHub_309,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRunSupplyStatus_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(string[]),typeof(bool)}, null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>((default, default), 2, 0UL),
            MethodInvoker = static (ref target, ref arguments) =>
            {
                // Reads both optional slots; if the caller set neither, the hub receives null and
                // false.
                return Invoke(target!, arguments.Arg0, arguments.Arg1);
                // The awaited list is returned unchanged as the ValueTask result.
                static async global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunSupplyStatus>> Invoke(global::Shared.Common.Interfaces.IApiHub hub, string[]? includes, bool includeDeleted) => await hub.ProductionRunSupplyStatus_GetAllAsync(includes, includeDeleted);
            },
        };

        /// <summary>
        /// Mirrors the parameter array of the previous method. Only the method name inside the
        /// ReflectionInfoFactory lookups differs, so copy edits must update those strings too.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_309() => [new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, string[]>
        {
            // Position 0 is the optional, nullable includes array, read and written through Arg0.
            Position = 0,
            Name = "includes",
            ParameterType = Array_String,
            Kind = default,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = null,
            Getter = static (ref arguments) => arguments.Arg0,
            Setter = static (ref arguments, value) => arguments.Arg0 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRunSupplyStatus_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(string[]),typeof(bool)}, null)?.GetParameters()[0],
        }, new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, bool>
        {
            // Position 1 is includeDeleted in Arg1, resolved through GetParameters()[1]. If the
            // method is not found, the ?. yields null instead of throwing.
            Position = 1,
            Name = "includeDeleted",
            ParameterType = Boolean,
            Kind = default,
            IsNonNullable = true,
            IsPublic = true,
            HasDefaultValue = true,
            Getter = static (ref arguments) => arguments.Arg1,
            Setter = static (ref arguments, value) => arguments.Arg1 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRunSupplyStatus_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(string[]),typeof(bool)}, null)?.GetParameters()[1],
        }];
        /// <summary>
        /// Third list-returning shape with the same optional (string[]?, bool) state and mask 0UL,
        /// returning List&lt;ProductionState&gt;.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_310_ProductionState_GetAllAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionState>>
        {
            // This name is also the key for both reflection lookups in this shape and its
            // parameters.
            Name = "ProductionState_GetAllAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_ProductionState,
            ParametersFactory = __CreateMethodParameters_IApiHub_310,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionState_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(string[]),typeof(bool)}, null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>((default, default), 2, 0UL),
            MethodInvoker = static (ref target, ref arguments) =>
            {
                // Target and arguments are passed by ref, so the state struct is read in place
                // rather than copied before the call.
                return Invoke(target!, arguments.Arg0, arguments.Arg1);
                // Forwards includes and includeDeleted in declaration order and returns the
                // awaited list.
                static async global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionState>> Invoke(global::Shared.Common.Interfaces.IApiHub hub, string[]? includes, bool includeDeleted) => await hub.ProductionState_GetAllAsync(includes, includeDeleted);
            },
        };

        /// <summary>
        /// Position, ArgN and GetParameters index stay aligned as 0/Arg0/[0] and 1/Arg1/[1].
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_310() => [new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, string[]>
        {
            // includes may be left unset or set to null; both reach the hub as null.
            Position = 0,
            Name = "includes",
            ParameterType = Array_String,
            Kind = default,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = null,
            Getter = static (ref arguments) => arguments.Arg0,
            Setter = static (ref arguments, value) => arguments.Arg0 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionState_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(string[]),typeof(bool)}, null)?.GetParameters()[0],
        }, new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, bool>
        {
            // The bool slot defaults to false in a fresh state, because the constructor passes
            // (default, default).
            Position = 1,
            Name = "includeDeleted",
            ParameterType = Boolean,
            Kind = default,
            IsNonNullable = true,
            IsPublic = true,
            HasDefaultValue = true,
            Getter = static (ref arguments) => arguments.Arg1,
            Setter = static (ref arguments, value) => arguments.Arg1 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionState_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(string[]),typeof(bool)}, null)?.GetParameters()[1],
        }];
        /// <summary>
        /// Last shape in this part, following the same optional two-argument pattern and returning
        /// List&lt;ProductType&gt;.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_311_ProductType_GetAllAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductType>>
        {
            // Renaming the interface method requires updating this string and the three GetMethod
            // calls that repeat it.
            Name = "ProductType_GetAllAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_ProductType,
            ParametersFactory = __CreateMethodParameters_IApiHub_311,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductType_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(string[]),typeof(bool)}, null),
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>((default, default), 2, 0UL),
            MethodInvoker = static (ref target, ref arguments) =>
            {
                // Same invoker shape as the other list methods; only the called hub method
                // differs.
                return Invoke(target!, arguments.Arg0, arguments.Arg1);
                // The awaited List<ProductType> becomes the ValueTask result without any
                // conversion.
                static async global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductType>> Invoke(global::Shared.Common.Interfaces.IApiHub hub, string[]? includes, bool includeDeleted) => await hub.ProductType_GetAllAsync(includes, includeDeleted);
            },
        };

        /// <summary>
        /// Two optional parameters; neither is marked IsRequired, consistent with the 0UL mask in
        /// the argument state above.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_311() => [new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, string[]>
        {
            // Position 0, includes: a nullable string array whose declared default is null.
            Position = 0,
            Name = "includes",
            ParameterType = Array_String,
            Kind = default,
            IsPublic = true,
            HasDefaultValue = true,
            DefaultValue = null,
            Getter = static (ref arguments) => arguments.Arg0,
            Setter = static (ref arguments, value) => arguments.Arg0 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductType_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(string[]),typeof(bool)}, null)?.GetParameters()[0],
        }, new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, bool>
        {
            // Position 1, includeDeleted: a non-nullable bool marked HasDefaultValue, mapped to
            // Arg1 and GetParameters()[1].
            Position = 1,
            Name = "includeDeleted",
            ParameterType = Boolean,
            Kind = default,
            IsNonNullable = true,
            IsPublic = true,
            HasDefaultValue = true,
            Getter = static (ref arguments) => arguments.Arg1,
            Setter = static (ref arguments, value) => arguments.Arg1 = value,
            ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductType_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, global::System.Type.DefaultBinder, new global::System.Type[]{typeof(string[]),typeof(bool)}, null)?.GetParameters()[1],
        }];
    }
}
