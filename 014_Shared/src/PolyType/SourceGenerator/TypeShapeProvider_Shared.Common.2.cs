/*
 * Describes four operations of the IApiHub interface to PolyType as method and parameter shapes,
 * so code that works from shapes can fill in arguments one at a time and then call the real
 * interface method. Each operation has a method-shape factory, a static invoker and a
 * parameter-shape factory that share a numeric suffix, and the method shape holds the other two as
 * delegates. Arguments live in a SmallArgumentState whose payload is a value tuple with one item
 * per parameter, or the bare value when there is a single parameter. Parameter setters write into
 * that payload and mark their position, so Position k, tuple item k+1, MarkArgumentSet(k), bit k
 * of the required mask and GetParameters()[k] must all agree.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the three parameter shapes of ProductionRun_AddReplenishmentAsync(Guid,
        /// StockLevelReference, Decimal), each typed against the same three-item tuple state.
        /// Getters and setters reach an argument by tuple position only. A state made for a
        /// different parameter list, even one that starts with the same three types, is a different
        /// type and cannot be used with these shapes.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_291()
        {
            // Each call allocates a new array and new shape objects, ordered by Position 0, 1, 2,
            // so the array index equals the parameter position.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::Shared.Common.ValueObjects.StockLevelReference, global::System.Decimal>>, global::System.Guid>
                {
                    // Position 0 pairs with tuple Item1, MarkArgumentSet(0) and
                    // GetParameters()[0]. Changing one of these without the others would make the
                    // setter fill or mark the wrong slot. The reflection lookup passes all four
                    // binding flags together with the exact parameter type array, so only an
                    // overload with these three types matches. The ?. yields null instead of
                    // throwing when no method matches.
                    Position = 0,
                    Name = "productionRunId",
                    ParameterType = Guid,
                    Kind = (global::PolyType.Abstractions.ParameterKind)0,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_AddReplenishmentAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::Shared.Common.ValueObjects.StockLevelReference), typeof(global::System.Decimal) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::Shared.Common.ValueObjects.StockLevelReference, global::System.Decimal>>, global::Shared.Common.ValueObjects.StockLevelReference>
                {
                    // DefaultValue = null is set here and on the String parameters further down,
                    // but not on any Guid or Decimal parameter in this class. The setter writes
                    // Item2 and marks index 1, which is bit 0b_010.
                    Position = 1,
                    Name = "stockLevelReference",
                    ParameterType = StockLevelReference,
                    Kind = (global::PolyType.Abstractions.ParameterKind)0,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_AddReplenishmentAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::Shared.Common.ValueObjects.StockLevelReference), typeof(global::System.Decimal) }, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::Shared.Common.ValueObjects.StockLevelReference, global::System.Decimal>>, global::System.Decimal>
                {
                    // The quantity value goes to Item3. MarkArgumentSet(2) marks bit 0b_100, the
                    // last bit of the three, and GetParameters()[2] picks the third parameter of
                    // the same three-type overload.
                    Position = 2,
                    Name = "quantity",
                    ParameterType = Decimal,
                    Kind = (global::PolyType.Abstractions.ParameterKind)0,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_AddReplenishmentAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::Shared.Common.ValueObjects.StockLevelReference), typeof(global::System.Decimal) }, null)?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Builds the method shape for ProductionRun_ReturnReplenishmentAsync, the four-argument
        /// form with a second Guid at the end. It refers to the parameter factory and invoker with
        /// suffix 292, so renumbering one of them means updating the references here.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_292_ProductionRun_ReturnReplenishmentAsync()
        {
            // The type arguments fix the target as IApiHub, the argument state as a four-item
            // tuple (Guid, StockLevelReference, Decimal, Guid), and the result as Unit, because
            // the interface call yields no value that is passed on.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::Shared.Common.ValueObjects.StockLevelReference, global::System.Decimal, global::System.Guid>>, global::PolyType.Abstractions.Unit>
            {
                // IsVoidLike together with ReturnType Unit matches the invoker, which awaits the
                // call and then returns default Unit, so callers always get a ValueTask<Unit>.
                // ParametersFactory is handed over as a method group and not called here.
                // ArgumentStateConstructor starts from a default tuple with count 4 and mask
                // 0b_1111, one bit per parameter for positions 0 to 3, matching the four
                // IsRequired shapes whose setters mark indices 0 to 3. MethodInvoker applies ! to
                // target and hands over the whole tuple.
                Name = "ProductionRun_ReturnReplenishmentAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_292,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_ReturnReplenishmentAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::Shared.Common.ValueObjects.StockLevelReference), typeof(global::System.Decimal), typeof(global::System.Guid) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::Shared.Common.ValueObjects.StockLevelReference, global::System.Decimal, global::System.Guid>>(default, 4, 0b_1111),
                MethodInvoker = static (ref target, ref state) => __Invoke_IApiHub_292_ProductionRun_ReturnReplenishmentAsync(target!, state.Arguments),
            };
        }

        /// <summary>
        /// Unpacks the argument tuple into the four parameters of the interface method, awaits it,
        /// and reports completion as Unit. The tuple is a value type, so the invoker works on its
        /// own copy of the arguments taken when it is called.
        /// </summary>
        private static async global::System.Threading.Tasks.ValueTask<global::PolyType.Abstractions.Unit> __Invoke_IApiHub_292_ProductionRun_ReturnReplenishmentAsync(global::Shared.Common.Interfaces.IApiHub target, global::System.ValueTuple<global::System.Guid, global::Shared.Common.ValueObjects.StockLevelReference, global::System.Decimal, global::System.Guid> arguments)
        {
            // The items are passed by position. Both Item1 (productionRunId) and Item4
            // (destinationLocationId) are Guid, so swapping them in the tuple or here would still
            // compile but would send each value to the other parameter.
            await target.ProductionRun_ReturnReplenishmentAsync(arguments.Item1, arguments.Item2, arguments.Item3, arguments.Item4);
            // The default Unit carries no data. It only signals that the awaited call finished
            // without an exception.
            return default;
        }

        /// <summary>
        /// Builds the four parameter shapes for ProductionRun_ReturnReplenishmentAsync. The first
        /// three repeat the names and types of the 291 set, but they are typed against the
        /// four-item tuple state and look up the four-parameter overload, so the two sets cannot be
        /// swapped.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_292()
        {
            // The array order Position 0 to 3 matches the order of Item1 to Item4 in the state
            // tuple.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::Shared.Common.ValueObjects.StockLevelReference, global::System.Decimal, global::System.Guid>>, global::System.Guid>
                {
                    // Positions 0 and 3 are both Guid, so only Position, the tuple item and the
                    // mark index tell productionRunId apart from destinationLocationId.
                    Position = 0,
                    Name = "productionRunId",
                    ParameterType = Guid,
                    Kind = (global::PolyType.Abstractions.ParameterKind)0,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_ReturnReplenishmentAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::Shared.Common.ValueObjects.StockLevelReference), typeof(global::System.Decimal), typeof(global::System.Guid) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::Shared.Common.ValueObjects.StockLevelReference, global::System.Decimal, global::System.Guid>>, global::Shared.Common.ValueObjects.StockLevelReference>
                {
                    // The setter writes Item2 and marks bit 1. DefaultValue null sits beside
                    // IsRequired true, as it does for each StockLevelReference and String
                    // parameter in this class.
                    Position = 1,
                    Name = "stockLevelReference",
                    ParameterType = StockLevelReference,
                    Kind = (global::PolyType.Abstractions.ParameterKind)0,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_ReturnReplenishmentAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::Shared.Common.ValueObjects.StockLevelReference), typeof(global::System.Decimal), typeof(global::System.Guid) }, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::Shared.Common.ValueObjects.StockLevelReference, global::System.Decimal, global::System.Guid>>, global::System.Decimal>
                {
                    // The setter writes quantity to Item3 and marks bit 2 (0b_0100). The
                    // reflection lookup names the four-type overload, so GetParameters()[2] refers
                    // to that overload's third parameter.
                    Position = 2,
                    Name = "quantity",
                    ParameterType = Decimal,
                    Kind = (global::PolyType.Abstractions.ParameterKind)0,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_ReturnReplenishmentAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::Shared.Common.ValueObjects.StockLevelReference), typeof(global::System.Decimal), typeof(global::System.Guid) }, null)?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::Shared.Common.ValueObjects.StockLevelReference, global::System.Decimal, global::System.Guid>>, global::System.Guid>
                {
                    // Position 3 is the last slot. The setter writes Item4 and MarkArgumentSet(3)
                    // sets 0b_1000, the highest bit of the 0b_1111 mask given at state
                    // construction. GetParameters()[3] exists only on the four-parameter overload
                    // named in the lookup.
                    Position = 3,
                    Name = "destinationLocationId",
                    ParameterType = Guid,
                    Kind = (global::PolyType.Abstractions.ParameterKind)0,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => { state.Arguments.Item4 = value; state.MarkArgumentSet(3); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_ReturnReplenishmentAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::Shared.Common.ValueObjects.StockLevelReference), typeof(global::System.Decimal), typeof(global::System.Guid) }, null)?.GetParameters()[3],
                },
            };
        }

        /// <summary>
        /// Builds the method shape for ProductionRun_ReturnAllReplenishmentsAsync, which takes a
        /// single Guid. It refers to the parameter factory and invoker with suffix 293.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_293_ProductionRun_ReturnAllReplenishmentsAsync()
        {
            // With one parameter, the argument state wraps a bare Guid instead of a tuple, so
            // every accessor for this method uses state.Arguments directly.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid>, global::PolyType.Abstractions.Unit>
            {
                // Here the state constructor gets count 1 and mask 0b_0001, one bit for the only
                // required parameter at position 0. IsVoidLike with a Unit result works the same
                // way as for ProductionRun_ReturnReplenishmentAsync above.
                Name = "ProductionRun_ReturnAllReplenishmentsAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_293,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_ReturnAllReplenishmentsAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid>(default, 1, 0b_0001),
                MethodInvoker = static (ref target, ref state) => __Invoke_IApiHub_293_ProductionRun_ReturnAllReplenishmentsAsync(target!, state.Arguments),
            };
        }

        /// <summary>
        /// Takes the Guid straight from state.Arguments, awaits the interface call and turns its
        /// completion into Unit.
        /// </summary>
        private static async global::System.Threading.Tasks.ValueTask<global::PolyType.Abstractions.Unit> __Invoke_IApiHub_293_ProductionRun_ReturnAllReplenishmentsAsync(global::Shared.Common.Interfaces.IApiHub target, global::System.Guid productionRunId)
        {
            // Any exception from the interface call passes out through the returned ValueTask.
            await target.ProductionRun_ReturnAllReplenishmentsAsync(productionRunId);
            // A default Unit is returned in place of a result, which keeps this method in line
            // with IsVoidLike.
            return default;
        }

        /// <summary>
        /// Builds the single parameter shape for ProductionRun_ReturnAllReplenishmentsAsync, typed
        /// against the bare-Guid argument state.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_293()
        {
            // The array has one element, matching the count 1 given to the argument state.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid>, global::System.Guid>
                {
                    // The Getter and Setter read and write state.Arguments itself instead of a
                    // tuple item. MarkArgumentSet(0) sets the only bit in the 0b_0001 mask, which
                    // covers every required argument of this method.
                    Position = 0,
                    Name = "productionRunId",
                    ParameterType = Guid,
                    Kind = (global::PolyType.Abstractions.ParameterKind)0,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => { state.Arguments = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_ReturnAllReplenishmentsAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid) }, null)?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Builds the method shape for ProductionRun_ReportBoxLabeledAsync, the only operation
        /// among these four whose awaited result is passed back to the caller. It refers to the
        /// parameter factory and invoker with suffix 294.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_294_ProductionRun_ReportBoxLabeledAsync()
        {
            // The third type argument is Guid instead of Unit, so the shape's result is the Guid
            // returned by the interface method. The state holds a Guid followed by three strings.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String, global::System.String, global::System.String>>, global::System.Guid>
            {
                // IsVoidLike is left unset here, unlike the two Unit-returning shapes above. The
                // state constructor again uses count 4 and mask 0b_1111, matching the four
                // required parameters.
                Name = "ProductionRun_ReportBoxLabeledAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_294,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_ReportBoxLabeledAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String), typeof(global::System.String), typeof(global::System.String) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String, global::System.String, global::System.String>>(default, 4, 0b_1111),
                MethodInvoker = static (ref target, ref state) => __Invoke_IApiHub_294_ProductionRun_ReportBoxLabeledAsync(target!, state.Arguments),
            };
        }

        /// <summary>
        /// Unpacks the four tuple items, awaits the interface method and returns its Guid result
        /// unchanged.
        /// </summary>
        private static async global::System.Threading.Tasks.ValueTask<global::System.Guid> __Invoke_IApiHub_294_ProductionRun_ReportBoxLabeledAsync(global::Shared.Common.Interfaces.IApiHub target, global::System.ValueTuple<global::System.Guid, global::System.String, global::System.String, global::System.String> arguments)
        {
            // Item2, Item3 and Item4 are all strings, so reordering them here or in the tuple
            // would still compile but would pass productionBatchCode, gtin and boxCode to the
            // wrong parameters.
            return await target.ProductionRun_ReportBoxLabeledAsync(arguments.Item1, arguments.Item2, arguments.Item3, arguments.Item4);
        }

        /// <summary>
        /// Builds the four parameter shapes for ProductionRun_ReportBoxLabeledAsync, one Guid
        /// followed by three strings, all typed against that method's tuple state.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_294()
        {
            // The array order Position 0 to 3 matches Item1 to Item4 and the parameter order of
            // the overload named in each reflection lookup.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String, global::System.String, global::System.String>>, global::System.Guid>
                {
                    // eggGraderId is the only Guid in this method. It sits in Item1 and its setter
                    // marks bit 0.
                    Position = 0,
                    Name = "eggGraderId",
                    ParameterType = Guid,
                    Kind = (global::PolyType.Abstractions.ParameterKind)0,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_ReportBoxLabeledAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String), typeof(global::System.String), typeof(global::System.String) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String, global::System.String, global::System.String>>, global::System.String>
                {
                    // productionBatchCode is declared IsNonNullable with DefaultValue null. The
                    // setter writes Item2 and marks bit 1, and GetParameters()[1] is the second
                    // parameter of the Guid, String, String, String overload.
                    Position = 1,
                    Name = "productionBatchCode",
                    ParameterType = String,
                    Kind = (global::PolyType.Abstractions.ParameterKind)0,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_ReportBoxLabeledAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String), typeof(global::System.String), typeof(global::System.String) }, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String, global::System.String, global::System.String>>, global::System.String>
                {
                    // gtin is the middle string, at Item3 and bit 2 (0b_0100). With three strings
                    // in a row, the only thing that tells it apart from its neighbours is its
                    // position.
                    Position = 2,
                    Name = "gtin",
                    ParameterType = String,
                    Kind = (global::PolyType.Abstractions.ParameterKind)0,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_ReportBoxLabeledAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String), typeof(global::System.String), typeof(global::System.String) }, null)?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String, global::System.String, global::System.String>>, global::System.String>
                {
                    // boxCode is the last parameter, at Item4 and bit 3 (0b_1000). Once all four
                    // setters have run, every bit of the 0b_1111 mask has been marked.
                    Position = 3,
                    Name = "boxCode",
                    ParameterType = String,
                    Kind = (global::PolyType.Abstractions.ParameterKind)0,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => { state.Arguments.Item4 = value; state.MarkArgumentSet(3); },
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("ProductionRun_ReportBoxLabeledAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String), typeof(global::System.String), typeof(global::System.String) }, null)?.GetParameters()[3],
                },
            };
        }
    }
}
