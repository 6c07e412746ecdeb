/*
 * Describes five members of the IApiHub interface so that callers can find and call them without
 * compiled reflection code. Each method-shape factory names the interface method, links to the
 * provider's shapes for its declaring and return types, and points ParametersFactory at the
 * matching parameter-list factory so the parameter list is built only when asked for. Arguments
 * travel in a SmallArgumentState: the argument-state constructor makes an empty one, each
 * parameter shape's Setter fills its slot, and MethodInvoker reads the slots back to call the
 * interface method on the target. The two reflection factories give the real MethodInfo or
 * ParameterInfo on demand, looked up by name and exact parameter types.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the method shape for ProductEggSizeMapping_AddAsync, which takes one entity and
        /// yields a Guid.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_264_ProductEggSizeMapping_AddAsync()
        {
            // The generic arguments are the target type, the argument state, and the awaited
            // result type. The result is Guid, not Task<Guid>, because MethodInvoker unwraps
            // nothing and only wraps the returned task in a ValueTask.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.ProductEggSizeMapping>, global::System.Guid>
            {
                // This string must match the interface method name exactly. The same name is
                // repeated in MethodBaseFactory and in each ReflectionInfoFactory, so renaming the
                // interface method means changing every copy, or the lookups return null.
                Name = "ProductEggSizeMapping_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_264,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_AddAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.ProductEggSizeMapping), ], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.ProductEggSizeMapping>(default!, 1, 1UL),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target!.ProductEggSizeMapping_AddAsync(state.Arguments!))
            };
        }

        /// <summary>
        /// Lists the single parameter of ProductEggSizeMapping_AddAsync. The method shape above
        /// reaches it through its ParametersFactory.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_264()
        {
            // The collection expression makes a new array on every call, so callers do not share
            // one array.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.ProductEggSizeMapping>, global::Shared.Common.Entities.ProductEggSizeMapping>
                {
                    // Position 0 must agree with GetParameters()[0] below. With one argument the
                    // state holds the value itself rather than a tuple, so Getter and Setter read
                    // and write Arguments whole.
                    Position = 0,
                    Name = "ProductEggSizeMapping",
                    ParameterType = ProductEggSizeMapping,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.ProductEggSizeMapping),
                    Getter = static (ref state) => state.Arguments!,
                    Setter = static (ref state, value) => state.Arguments = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_AddAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.ProductEggSizeMapping), ], null)?.GetParameters()[0],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for ProductEggSizeMapping_UpdateAsync. It has the same argument state,
        /// Guid result and lookup pattern as the add method; only the method name strings differ.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_265_ProductEggSizeMapping_UpdateAsync()
        {
            // MethodInvoker's target! only silences the nullable warning. A null target still
            // throws NullReferenceException when the interface method is called, because the code
            // performs no check.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.ProductEggSizeMapping>, global::System.Guid>
            {
                // IsAsync is true because the invoker wraps a returned task; ReturnType still
                // names the Guid shape, which is the task's result.
                Name = "ProductEggSizeMapping_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_265,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.ProductEggSizeMapping), ], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.ProductEggSizeMapping>(default!, 1, 1UL),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target!.ProductEggSizeMapping_UpdateAsync(state.Arguments!))
            };
        }

        /// <summary>
        /// Lists the one parameter of ProductEggSizeMapping_UpdateAsync. It matches the add
        /// method's list except for the method name used in the reflection lookup.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_265()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.ProductEggSizeMapping>, global::Shared.Common.Entities.ProductEggSizeMapping>
                {
                    // IsRequired and IsNonNullable mark the entity argument as one that must be
                    // supplied. That agrees with the 1UL passed to the argument state, whose bit 0
                    // stands for this position.
                    Position = 0,
                    Name = "ProductEggSizeMapping",
                    ParameterType = ProductEggSizeMapping,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.ProductEggSizeMapping),
                    Getter = static (ref state) => state.Arguments!,
                    Setter = static (ref state, value) => state.Arguments = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.ProductEggSizeMapping), ], null)?.GetParameters()[0],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for ProductEggSizeMapping_DeleteAsync, which takes the same single
        /// entity but yields a bool.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_266_ProductEggSizeMapping_DeleteAsync()
        {
            // The third generic argument is bool here. It must match both the ReturnType shape and
            // the ValueTask<bool> built in MethodInvoker, or the initializer will not compile.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.ProductEggSizeMapping>, bool>
            {
                // The reflection lookup passes null for the binder and modifiers and matches on
                // the exact parameter type array. An overload with different parameter types is
                // never picked.
                Name = "ProductEggSizeMapping_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_266,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.ProductEggSizeMapping), ], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.ProductEggSizeMapping>(default!, 1, 1UL),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<bool>(target!.ProductEggSizeMapping_DeleteAsync(state.Arguments!))
            };
        }

        /// <summary>
        /// Lists the one parameter of ProductEggSizeMapping_DeleteAsync for the method shape above.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_266()
        {
            // The array holds one entry per interface parameter, in declaration order.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.ProductEggSizeMapping>, global::Shared.Common.Entities.ProductEggSizeMapping>
                {
                    // ReflectionInfoFactory uses ?. so a failed method lookup gives null instead
                    // of throwing. Indexing [0] still assumes the method found has at least one
                    // parameter.
                    Position = 0,
                    Name = "ProductEggSizeMapping",
                    ParameterType = ProductEggSizeMapping,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.ProductEggSizeMapping),
                    Getter = static (ref state) => state.Arguments!,
                    Setter = static (ref state, value) => state.Arguments = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductEggSizeMapping_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.ProductEggSizeMapping), ], null)?.GetParameters()[0],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for ProductionBatch_FindByIdAsync, which has two parameters: an id and
        /// an optional includes array.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_267_ProductionBatch_FindByIdAsync()
        {
            // With two arguments the state holds a (Guid, string[]) tuple. Item1 carries the id
            // and Item2 carries includes, and the invoker passes them in that order.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::Shared.Common.Entities.ProductionBatch>
            {
                // The third constructor argument has one bit per parameter, set where that
                // parameter is IsRequired. Traced here: 0b01 sets bit 0 for productionBatchId and
                // leaves bit 1 clear for includes, which has a default. The 2 is the argument
                // count.
                Name = "ProductionBatch_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = ProductionBatch,
                ParametersFactory = __CreateMethodParameters_IApiHub_267,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionBatch_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[]), ], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>(default, 2, 0b01UL),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.ProductionBatch>(target!.ProductionBatch_FindByIdAsync(state.Arguments.Item1, state.Arguments.Item2!))
            };
        }

        /// <summary>
        /// Lists the two parameters of ProductionBatch_FindByIdAsync. Each Getter and Setter works
        /// on one tuple field of the shared state.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_267()
        {
            // Entry order must follow Position, which in turn must follow both the tuple item
            // order and the GetParameters index.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::System.Guid>
                {
                    // Guid is a value type, so IsNonNullable holds. The parameter is required, so
                    // it has no HasDefaultValue or DefaultValue.
                    Position = 0,
                    Name = "productionBatchId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionBatch_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[]), ], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, string[]>
                {
                    // includes is optional. Its DefaultValue is default(string[]), which is null,
                    // and it is not flagged IsNonNullable, so null is an accepted value.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionBatch_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(string[]), ], null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for ProductionBatch_GetAllAsync, whose four parameters (search text,
        /// filter, includes and an includeDeleted flag) all have defaults. It returns a List of
        /// ProductionBatch.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_268_ProductionBatch_GetAllAsync()
        {
            // The state is a four-item tuple in parameter order: string, ProductionBatchFilter,
            // string[], bool.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.ProductionBatchFilter, string[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionBatch>>
            {
                // The required-argument mask is 0UL because no parameter here is IsRequired. All
                // four bits are clear and the count is 4, so an empty state may be invoked with
                // default values.
                Name = "ProductionBatch_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_ProductionBatch,
                ParametersFactory = __CreateMethodParameters_IApiHub_268,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionBatch_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(global::Shared.Common.Filters.ProductionBatchFilter), typeof(string[]), typeof(bool), ], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.ProductionBatchFilter, string[], bool)>(default, 4, 0UL),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionBatch>>(target!.ProductionBatch_GetAllAsync(state.Arguments.Item1!, state.Arguments.Item2!, state.Arguments.Item3!, state.Arguments.Item4))
            };
        }

        /// <summary>
        /// Lists the four parameters of ProductionBatch_GetAllAsync, each bound to the tuple item
        /// with its Position index plus one.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_268()
        {
            // Item1 to Item4 of the state map to Position 0 to 3, and likewise to
            // GetParameters()[0] through [3].
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.ProductionBatchFilter, string[], bool)>, string>
                {
                    // search defaults to default(string), which is null. It is not marked
                    // non-nullable, so an omitted search reaches the interface method as null.
                    Position = 0,
                    Name = "search",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string),
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionBatch_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(global::Shared.Common.Filters.ProductionBatchFilter), typeof(string[]), typeof(bool), ], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.ProductionBatchFilter, string[], bool)>, global::Shared.Common.Filters.ProductionBatchFilter>
                {
                    // filter is read from and written to Item2. Its default is
                    // default(ProductionBatchFilter), and it carries no IsNonNullable flag.
                    Position = 1,
                    Name = "filter",
                    ParameterType = ProductionBatchFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::Shared.Common.Filters.ProductionBatchFilter),
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionBatch_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(global::Shared.Common.Filters.ProductionBatchFilter), typeof(string[]), typeof(bool), ], null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.ProductionBatchFilter, string[], bool)>, string[]>
                {
                    // includes works as in the find-by-id method but sits at Position 2, so it
                    // uses Item3 and GetParameters()[2].
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionBatch_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(global::Shared.Common.Filters.ProductionBatchFilter), typeof(string[]), typeof(bool), ], null)?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, global::Shared.Common.Filters.ProductionBatchFilter, string[], bool)>, bool>
                {
                    // includeDeleted is a bool, so it is IsNonNullable. It is read from Item4, and
                    // the invoker passes it without the null-forgiving operator used for the
                    // reference items.
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionBatch_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(string), typeof(global::Shared.Common.Filters.ProductionBatchFilter), typeof(string[]), typeof(bool), ], null)?.GetParameters()[3],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for ProductionBatch_SaveAsync, which takes one ProductionBatch and
        /// yields a Guid.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_269_ProductionBatch_SaveAsync()
        {
            // As with the single-entity methods above, the state holds the ProductionBatch
            // directly rather than in a tuple, and the awaited result is Guid.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.ProductionBatch>, global::System.Guid>
            {
                // ParametersFactory refers to the parameter list with index 269, which builds this
                // method's parameter shapes when they are first needed.
                Name = "ProductionBatch_SaveAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_269,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionBatch_SaveAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Shared.Common.Entities.ProductionBatch), ], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.ProductionBatch>(default!, 1, 1UL),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target!.ProductionBatch_SaveAsync(state.Arguments!))
            };
        }
    }
}
