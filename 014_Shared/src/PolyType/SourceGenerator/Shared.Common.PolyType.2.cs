#pragma warning disable
namespace PolyType.SourceGenerator
{
    /// <summary>
    /// A generated type shape provider.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the shape for PrintServer_PrintPalletLabelsAsync, which takes six arguments and
        /// has a bool result. The generic arguments tie the pieces together: IApiHub is the target,
        /// the six-item tuple state holds the arguments, and bool is the result. If the interface
        /// signature changes, the tuple type, the Type array in every reflection lookup and the
        /// invoker call must change together; otherwise the invoker no longer compiles or GetMethod
        /// returns null.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_351_PrintServer_PrintPalletLabelsAsync()
        {
            // IsAsync together with ReturnType = Boolean reports the awaited result type rather
            // than the task type. MethodInvoker therefore wraps whatever the interface call
            // returns in a ValueTask<bool>, so every invoker hands back the same awaitable type.
            // The obj! only silences the nullable warning, so a null target throws when the call
            // is made.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int, global::System.Collections.Generic.List<string>)>, bool>()
            {
                // MethodBaseFactory repeats this name as its own string literal and searches
                // public, non-public, instance and static members. It also passes an exact
                // parameter-type array, so an overload with other parameter types is not picked,
                // and it yields null when nothing matches. ArgumentStateConstructor starts every
                // tuple item at its default value, so the strings and the list begin as null and
                // numCopies begins as 0 until a Setter runs.
                Name = "PrintServer_PrintPalletLabelsAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_351,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PrintServer_PrintPalletLabelsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int), typeof(global::System.Collections.Generic.List<string>)}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int, global::System.Collections.Generic.List<string>)>(default, 6, 31),
                MethodInvoker = static (ref obj, ref state) => new global::System.Threading.Tasks.ValueTask<bool>(obj!.PrintServer_PrintPalletLabelsAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, state.Arguments.Item4, state.Arguments.Item5, state.Arguments.Item6))
            };
        }

        /// <summary>
        /// Returns six parameter shapes in declaration order. For each entry, Position matches the
        /// index used on GetParameters() in its ReflectionInfoFactory, and it also selects the
        /// tuple item Position+1 in Getter and Setter. For example, Position 4 (numCopies) reads
        /// and writes Item5 and reflects GetParameters()[4]. Reordering entries without updating
        /// all three breaks that correspondence.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_351()
        {
            // Each element's array index equals its Position, so a consumer can use either one to
            // find a parameter.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int, global::System.Collections.Generic.List<string>)>, global::System.Guid>()
                {
                    // Getter and Setter take the state by ref, so the Setter writes into the
                    // caller's argument state rather than into a copy. ReflectionInfoFactory uses
                    // ?. so that a failed method lookup returns null instead of throwing. When the
                    // lookup succeeds, index 0 is terminalId.
                    Position = 0,
                    Name = "terminalId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PrintServer_PrintPalletLabelsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int), typeof(global::System.Collections.Generic.List<string>)}, null)?.GetParameters()[0]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int, global::System.Collections.Generic.List<string>)>, global::System.Guid>()
                {
                    // documentId has the same type as terminalId. If Item1 and Item2 were swapped
                    // in these accessors, the code would still compile, so only Position keeps the
                    // two IDs apart.
                    Position = 1,
                    Name = "documentId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PrintServer_PrintPalletLabelsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int), typeof(global::System.Collections.Generic.List<string>)}, null)?.GetParameters()[1]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int, global::System.Collections.Generic.List<string>)>, string>()
                {
                    // Flagged as required and non-nullable, unlike the list at position 5. If no
                    // Setter call fills it, Item3 keeps the null it got from the default tuple,
                    // and that null is what the invoker passes.
                    Position = 2,
                    Name = "printer",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PrintServer_PrintPalletLabelsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int), typeof(global::System.Collections.Generic.List<string>)}, null)?.GetParameters()[2]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int, global::System.Collections.Generic.List<string>)>, string>()
                {
                    // reportId is the second string and follows printer. Because both are strings,
                    // only their positions and item numbers (Item3, Item4) keep them apart, and
                    // the compiler will not catch a mix-up.
                    Position = 3,
                    Name = "reportId",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PrintServer_PrintPalletLabelsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int), typeof(global::System.Collections.Generic.List<string>)}, null)?.GetParameters()[3]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int, global::System.Collections.Generic.List<string>)>, int>()
                {
                    // The int travels unchanged from Item5 to the interface call. Nothing here
                    // checks its range, so 0 or a negative count reaches
                    // PrintServer_PrintPalletLabelsAsync as given.
                    Position = 4,
                    Name = "numCopies",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item5,
                    Setter = static (ref state, value) => state.Arguments.Item5 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PrintServer_PrintPalletLabelsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int), typeof(global::System.Collections.Generic.List<string>)}, null)?.GetParameters()[4]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int, global::System.Collections.Generic.List<string>)>, global::System.Collections.Generic.List<string>>()
                {
                    // This is the only entry in this array without IsRequired or IsNonNullable. It
                    // sets HasDefaultValue with a default of null, so callers may leave it out.
                    // For example, if only positions 0 to 4 are set, Item6 keeps its default null
                    // and the invoker passes null as the sixth argument.
                    Position = 5,
                    Name = "handlingUnitIdentifiers",
                    ParameterType = List_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item6,
                    Setter = static (ref state, value) => state.Arguments.Item6 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PrintServer_PrintPalletLabelsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int), typeof(global::System.Collections.Generic.List<string>)}, null)?.GetParameters()[5]
                },
            };
        }

        /// <summary>
        /// Builds the shape for PrintServer_PrintDocumentAsync, whose five parameters match the
        /// first five of the pallet-label method but with no list. The state is a five-item tuple,
        /// and the constructor receives 5 where the six-argument methods pass 6.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_352_PrintServer_PrintDocumentAsync()
        {
            // The argument-state type differs from the six-argument methods. The parameter shapes
            // built for _351 therefore cannot serve here, even though names and positions 0 to 4
            // match.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int)>, bool>()
            {
                // The reflection lookup in MethodBaseFactory uses a five-entry Type array. It
                // finds the method only while the interface keeps exactly these parameter types in
                // this order.
                Name = "PrintServer_PrintDocumentAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_352,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PrintServer_PrintDocumentAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int)}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int)>(default, 5, 31),
                MethodInvoker = static (ref obj, ref state) => new global::System.Threading.Tasks.ValueTask<bool>(obj!.PrintServer_PrintDocumentAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, state.Arguments.Item4, state.Arguments.Item5))
            };
        }

        /// <summary>
        /// Returns five parameter shapes that mirror positions 0 to 4 of the pallet-label builder
        /// but are typed on the five-item state. In each entry, Position, the tuple item number
        /// minus one and the GetParameters() index agree.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_352()
        {
            // There is no trailing optional parameter, so every entry here carries IsRequired.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int)>, global::System.Guid>()
                {
                    // Reads and writes Item1 by ref. ReflectionInfoFactory returns
                    // GetParameters()[0], or null if the five-argument lookup fails.
                    Position = 0,
                    Name = "terminalId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PrintServer_PrintDocumentAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int)}, null)?.GetParameters()[0]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int)>, global::System.Guid>()
                {
                    // documentId and terminalId share the Guid type, so only Item2 versus Item1
                    // keeps them in the right order.
                    Position = 1,
                    Name = "documentId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PrintServer_PrintDocumentAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int)}, null)?.GetParameters()[1]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int)>, string>()
                {
                    // printer is stored in Item3. It starts as null from the default tuple until
                    // its Setter runs, and the invoker passes whatever value is there.
                    Position = 2,
                    Name = "printer",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PrintServer_PrintDocumentAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int)}, null)?.GetParameters()[2]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int)>, string>()
                {
                    // reportId is the second string, in Item4. Its position follows printer, and
                    // swapping the two would compile without error.
                    Position = 3,
                    Name = "reportId",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PrintServer_PrintDocumentAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int)}, null)?.GetParameters()[3]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int)>, int>()
                {
                    // numCopies travels from Item5 to the call without any range check. This is
                    // the last argument of PrintServer_PrintDocumentAsync.
                    Position = 4,
                    Name = "numCopies",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item5,
                    Setter = static (ref state, value) => state.Arguments.Item5 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PrintServer_PrintDocumentAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int)}, null)?.GetParameters()[4]
                },
            };
        }

        /// <summary>
        /// Builds the shape for PrintServer_PrintOfflinePalletLabelsAsync. It has the same six-item
        /// argument state, the same bool result and the same parameter types as
        /// PrintServer_PrintPalletLabelsAsync. It differs in the method name, the reflection
        /// lookup, the invoker target and the ParametersFactory it names (_353).
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_353_PrintServer_PrintOfflinePalletLabelsAsync()
        {
            // Because the state type matches _351, a caller can fill one argument state the same
            // way for either pallet-label method. Only the shape chosen decides which interface
            // method is invoked.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int, global::System.Collections.Generic.List<string>)>, bool>()
            {
                // The Name here, the string in MethodBaseFactory and the member called in
                // MethodInvoker must all name the same interface method. The literal lookup fails
                // with null while the invoker still compiles, so a rename missed in one place only
                // shows up when reflection is used.
                Name = "PrintServer_PrintOfflinePalletLabelsAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_353,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("PrintServer_PrintOfflinePalletLabelsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int), typeof(global::System.Collections.Generic.List<string>)}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, string, string, int, global::System.Collections.Generic.List<string>)>(default, 6, 31),
                MethodInvoker = static (ref obj, ref state) => new global::System.Threading.Tasks.ValueTask<bool>(obj!.PrintServer_PrintOfflinePalletLabelsAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, state.Arguments.Item4, state.Arguments.Item5, state.Arguments.Item6))
            };
        }

    }
}
