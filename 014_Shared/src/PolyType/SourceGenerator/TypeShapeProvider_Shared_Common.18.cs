/*
 * Describes four methods of the IApiHub interface as PolyType method shapes, so that a consumer
 * can find, bind and call them through delegates rather than reflection calls. Each method factory
 * builds a SourceGenMethodShape. The shape names the method and links the type shapes held in this
 * class's properties for the declaring interface and the result. It also supplies a parameters
 * factory, a reflection lookup, an argument-state constructor and an invoker. A caller creates an
 * argument state and fills it through the parameter shapes' setters by position. It then hands
 * that state and an IApiHub instance to the invoker, which unpacks the stored value or tuple into
 * the real interface call. In the shown code, reflection runs only inside the lazily called
 * MethodBaseFactory and ReflectionInfoFactory lambdas.
 */
namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides a <see cref="global::PolyType.ITypeShapeProvider"/> implementation for types in assembly Shared.Common.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Gets an instance of <see cref="global::PolyType.ITypeShape"/> that describes the type <see cref="string[]"/>.
        /// </summary>
        public ITypeShape<string[]> Array_String { get; }

        /// <summary>
        /// Gets an instance of <see cref="global::PolyType.ITypeShape"/> that describes the type <see cref="bool"/>.
        /// </summary>
        public ITypeShape<bool> Boolean { get; }

        /// <summary>
        /// Gets an instance of <see cref="global::PolyType.ITypeShape"/> that describes the type <see cref="global::System.DateTime"/>.
        /// </summary>
        public ITypeShape<global::System.DateTime> DateTime { get; }

        /// <summary>
        /// Gets an instance of <see cref="global::PolyType.ITypeShape"/> that describes the type <see cref="global::Shared.Common.Entities.EggGrader"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.EggGrader> EggGrader { get; }

        /// <summary>
        /// Gets an instance of <see cref="global::PolyType.ITypeShape"/> that describes the type <see cref="global::Shared.Common.Filters.EggGraderFilter"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Filters.EggGraderFilter> EggGraderFilter { get; }

        /// <summary>
        /// Gets an instance of <see cref="global::PolyType.ITypeShape"/> that describes the type <see cref="global::Shared.Common.Entities.EggGraderProductionSystemMapping"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping> EggGraderProductionSystemMapping { get; }

        /// <summary>
        /// Gets an instance of <see cref="global::PolyType.ITypeShape"/> that describes the type <see cref="global::Shared.Common.Interfaces.IApiHub"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Interfaces.IApiHub> IApiHub { get; }

        /// <summary>
        /// Gets an instance of <see cref="global::PolyType.ITypeShape"/> that describes the type <see cref="global::System.Collections.Generic.List{T}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGrader>> List_EggGrader { get; }

        /// <summary>
        /// Gets an instance of <see cref="global::PolyType.ITypeShape"/> that describes the type <see cref="global::Shared.Common.Common.PaginatedResult{T}"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>> PaginatedResult_EggGrader { get; }

        /// <summary>
        /// Gets an instance of <see cref="global::PolyType.ITypeShape"/> that describes the type <see cref="string"/>.
        /// </summary>
        public ITypeShape<string> String { get; }

        /// <summary>
        /// Builds the shape for EggGraderProductionSystemMapping_DeleteAsync, which takes one
        /// mapping and yields a bool. Because there is only one parameter, the argument state is a
        /// SmallArgumentState of the bare mapping type rather than a tuple. The invoker therefore
        /// passes state.Arguments straight through as the single argument. The number suffix pairs
        /// this factory with __CreateMethodParameters_IApiHub_107.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_107_EggGraderProductionSystemMapping_DeleteAsync()
        {
            // The three type arguments are the declaring interface, the argument-state type and
            // the result type. They must agree with the MethodInvoker cast below and with the
            // state type used by the parameter shapes, or the initializer stops compiling.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>, bool>
            {
                // Name must match the member name used in MethodBaseFactory and in the parameter's
                // ReflectionInfoFactory. GetMethod searches instance, static, public and
                // non-public members and picks the overload by the exact type list [mapping]. The
                // state starts as null!, with count 1 and mask 0b1; bit 0 is position 0, the
                // parameter marked IsRequired. DeclaringType and ReturnType reuse the IApiHub and
                // Boolean shape properties instead of creating new shapes.
                Name = "EggGraderProductionSystemMapping_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_107,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>(null!, 1, 0b1UL),
                MethodInvoker = (global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>, bool>)(static (target, state, cancellationToken) => target.EggGraderProductionSystemMapping_DeleteAsync(state.Arguments!)),
            };
        }

        /// <summary>
        /// Parameter list for method 107, handed over as ParametersFactory so it is built only on
        /// request. The single entry reads and writes state.Arguments directly, which matches the
        /// bare-value state built by the method shape.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_107()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>, global::Shared.Common.Entities.EggGraderProductionSystemMapping>
                {
                    // IsRequired together with no HasDefaultValue means a caller is expected to
                    // set this argument. DefaultValue is the null of a reference type with the
                    // warning suppressed by !, and it equals the state's starting value.
                    // ReflectionInfoFactory repeats the method lookup and takes
                    // GetParameters()[0], so that index must stay equal to Position.
                    Position = 0,
                    Name = "eggGraderProductionSystemMapping",
                    ParameterType = EggGraderProductionSystemMapping,
                    Kind = global::PolyType.Abstractions.ParameterKind.NormalParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.EggGraderProductionSystemMapping)!,
                    Getter = static (ref state) => state.Arguments!,
                    Setter = static (ref state, value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping)], null)?.GetParameters()[0],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for EggGrader_GetAllAsync: four optional inputs that yield a List of
        /// EggGrader. The state is a named tuple (search, filter, includes, includeDeleted). Its
        /// element order equals both the GetMethod type list and parameter Positions 0 to 3, and
        /// the invoker reads the elements by name and passes them in that order.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_108_EggGrader_GetAllAsync()
        {
            // The tuple type appears here, in the MethodInvoker cast and in every parameter shape
            // of method 108, so changing one element means editing all of them together.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string search, global::Shared.Common.Filters.EggGraderFilter filter, string[] includes, bool includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGrader>>
            {
                // The state is seeded with null, null, null and false, the same values the
                // parameter shapes give as defaults, with count 4 and mask 0b0. No bit is set
                // because all four parameters have HasDefaultValue and none is IsRequired.
                // Invoking without calling any setter therefore passes exactly those defaults.
                // ReturnType is List_EggGrader, the shape of List<EggGrader>.
                Name = "EggGrader_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_EggGrader,
                ParametersFactory = __CreateMethodParameters_IApiHub_108,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.Filters.EggGraderFilter), typeof(string[]), typeof(bool)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string search, global::Shared.Common.Filters.EggGraderFilter filter, string[] includes, bool includeDeleted)>((search: null, filter: null, includes: null, includeDeleted: false)!, 4, 0b0UL),
                MethodInvoker = (global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string search, global::Shared.Common.Filters.EggGraderFilter filter, string[] includes, bool includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGrader>>)(static (target, state, cancellationToken) => target.EggGrader_GetAllAsync(state.Arguments.search, state.Arguments.filter, state.Arguments.includes, state.Arguments.includeDeleted)),
            };
        }

        /// <summary>
        /// Parameter shapes for method 108, one per tuple element. Each Getter and Setter takes the
        /// state by ref, so a write lands in the caller's state and not in a copy of the
        /// struct-held tuple. The ! on the getters only silences nullability warnings for elements
        /// that start as null.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_108()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string search, global::Shared.Common.Filters.EggGraderFilter filter, string[] includes, bool includeDeleted)>, string>
                {
                    // search uses the String shape and is optional with a null default. Position 0
                    // pairs with GetParameters()[0] and with the first tuple element.
                    Position = 0,
                    Name = "search",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.NormalParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string)!,
                    Getter = static (ref state) => state.Arguments.search!,
                    Setter = static (ref state, value) => state.Arguments.search = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.Filters.EggGraderFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string search, global::Shared.Common.Filters.EggGraderFilter filter, string[] includes, bool includeDeleted)>, global::Shared.Common.Filters.EggGraderFilter>
                {
                    // filter sits at Position 1 with the EggGraderFilter shape. It is optional and
                    // defaults to null, so leaving it unset passes null to the interface method.
                    Position = 1,
                    Name = "filter",
                    ParameterType = EggGraderFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.NormalParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::Shared.Common.Filters.EggGraderFilter)!,
                    Getter = static (ref state) => state.Arguments.filter!,
                    Setter = static (ref state, value) => state.Arguments.filter = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.Filters.EggGraderFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string search, global::Shared.Common.Filters.EggGraderFilter filter, string[] includes, bool includeDeleted)>, string[]>
                {
                    // includes sits at Position 2 and uses Array_String, the shape of string[],
                    // with a null default. The same element appears in method 109, but at a
                    // different position.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.NormalParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[])!,
                    Getter = static (ref state) => state.Arguments.includes!,
                    Setter = static (ref state, value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.Filters.EggGraderFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string search, global::Shared.Common.Filters.EggGraderFilter filter, string[] includes, bool includeDeleted)>, bool>
                {
                    // includeDeleted is IsNonNullable because bool is a value type. Unlike the
                    // other three entries it sets HasDefaultValue but no DefaultValue, so an unset
                    // argument holds the false that ArgumentStateConstructor put in the tuple.
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.NormalParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.includeDeleted,
                    Setter = static (ref state, value) => state.Arguments.includeDeleted = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Shared.Common.Filters.EggGraderFilter), typeof(string[]), typeof(bool)], null)?.GetParameters()[3],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for EggGrader_GetUpdatedSinceAsync: a DateTime plus the same includes
        /// and includeDeleted options, yielding a List of EggGrader. The tuple (dateTime, includes,
        /// includeDeleted) is ordered like the GetMethod type list [DateTime, string[], bool] and
        /// Positions 0 to 2.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_109_EggGrader_GetUpdatedSinceAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, bool includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGrader>>
            {
                // The state starts as default(DateTime), null and false, with count 3 and mask
                // 0b1. Only bit 0 is set, the position of dateTime, which is the one parameter
                // marked IsRequired. includes and includeDeleted have defaults, so bits 1 and 2
                // stay clear. ReturnType shares the List_EggGrader shape with method 108.
                Name = "EggGrader_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_EggGrader,
                ParametersFactory = __CreateMethodParameters_IApiHub_109,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, bool includeDeleted)>((dateTime: default(global::System.DateTime), includes: null, includeDeleted: false)!, 3, 0b1UL),
                MethodInvoker = (global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, bool includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGrader>>)(static (target, state, cancellationToken) => target.EggGrader_GetUpdatedSinceAsync(state.Arguments.dateTime, state.Arguments.includes, state.Arguments.includeDeleted)),
            };
        }

        /// <summary>
        /// Parameters for method 109. The includes and includeDeleted entries mirror those of
        /// method 108 but sit at Positions 1 and 2. Their ReflectionInfoFactory indexes shift to
        /// match, so copying an entry between the two methods needs both the Position and the index
        /// updated.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_109()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, bool includeDeleted)>, global::System.DateTime>
                {
                    // dateTime is required and non-nullable and sets neither HasDefaultValue nor
                    // DefaultValue. The default(DateTime) in the state is therefore only a
                    // placeholder until a caller sets the value.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.NormalParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.dateTime,
                    Setter = static (ref state, value) => state.Arguments.dateTime = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, bool includeDeleted)>, string[]>
                {
                    // includes is at Position 1 here and reads GetParameters()[1]. It keeps the
                    // string[] shape and null default it has in method 108.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.NormalParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[])!,
                    Getter = static (ref state) => state.Arguments.includes!,
                    Setter = static (ref state, value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[] includes, bool includeDeleted)>, bool>
                {
                    // includeDeleted is at Position 2 and reads GetParameters()[2]. As in method
                    // 108 it has no DefaultValue entry and starts as false from the state.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.NormalParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.includeDeleted,
                    Setter = static (ref state, value) => state.Arguments.includeDeleted = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], null)?.GetParameters()[2],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for EggGrader_GetPaginatedAsync: page index, page size, search word,
        /// filter and includes, yielding a PaginatedResult of EggGrader. Following the numbering
        /// used above, its ParametersFactory is __CreateMethodParameters_IApiHub_110.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_110_EggGrader_GetPaginatedAsync()
        {
            // The tuple (pageIndex, pageSize, searchWord, filter, includes) follows the GetMethod
            // type list [int, int, string, EggGraderFilter, string[]]. The two int elements sit
            // side by side, so swapping them in the tuple or in the invoker would still compile
            // but would send the index as the size.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(int pageIndex, int pageSize, string searchWord, global::Shared.Common.Filters.EggGraderFilter filter, string[] includes)>, global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>>
            {
                // The state starts as 0, 0, null, null and null, with count 5 and mask 0b11. Bits
                // 0 and 1 are set, the positions of pageIndex and pageSize. By the same pattern as
                // the other masks, those two are the required arguments and the three
                // reference-typed ones are optional. ReturnType is PaginatedResult_EggGrader, the
                // shape of PaginatedResult<EggGrader>.
                Name = "EggGrader_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PaginatedResult_EggGrader,
                ParametersFactory = __CreateMethodParameters_IApiHub_110,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGrader_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.EggGraderFilter), typeof(string[])], null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(int pageIndex, int pageSize, string searchWord, global::Shared.Common.Filters.EggGraderFilter filter, string[] includes)>((pageIndex: 0, pageSize: 0, searchWord: null, filter: null, includes: null)!, 5, 0b11UL),
                MethodInvoker = (global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(int pageIndex, int pageSize, string searchWord, global::Shared.Common.Filters.EggGraderFilter filter, string[] includes)>, global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.EggGrader>>)(static (target, state, cancellationToken) => target.EggGrader_GetPaginatedAsync(state.Arguments.pageIndex, state.Arguments.pageSize, state.Arguments.searchWord, state.Arguments.filter, state.Arguments.includes)),
            };
        }
    }
}
