/*
 * Describes Terminal operations of IApiHub as PolyType parameter and method shapes, so
 * shape-driven code can fill in arguments and call the interface without compiling against each
 * signature. Each parameter factory returns parameter shapes whose Position, Getter and Setter
 * address one element of a SmallArgumentState value tuple. Each method-shape factory ties such a
 * parameter factory to a state constructor and an invoker. The expected order is to create a state
 * with ArgumentStateConstructor, write arguments through the parameter Setters, then pass an
 * IApiHub target and that state to MethodInvoker. Delegates are created once and then reused from
 * Lambdas members, while reflection lookups run only when their factory lambdas are called.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the parameter shapes of Terminal_GetUpdatedSinceAsync over the state tuple
        /// (DateTime, String?[], Boolean). Every call allocates a new array and new shape objects;
        /// only the Getter and Setter delegates inside them are shared between calls, because they
        /// are cached in Lambdas members. Its three entries must stay consistent with the Type[]
        /// used in each reflection lookup below.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_342()
        {
            // Entries appear in ascending Position order, so an entry's index in the returned
            // array equals its Position (0, 1, 2), which is also the index passed to
            // GetParameters().
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String? [], global::System.Boolean)>, global::System.DateTime>
                {
                    // dateTime is the one parameter here marked IsRequired and not given
                    // HasDefaultValue. IsNonNullable follows from DateTime being a value type. For
                    // both Getter and Setter, the first call finds the Lambdas member null, builds
                    // the delegate over Lambdas.Instance and stores it, and later calls reuse it.
                    // The static ReflectionInfoFactory defers GetMethod until asked, and `?.`
                    // yields null rather than throwing when no matching method is found.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = Lambdas.UpdatedSinceDateTimeGetter ?? (Lambdas.UpdatedSinceDateTimeGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String? [], global::System.Boolean)>, global::System.DateTime>(Lambdas.Instance.GetUpdatedSinceDateTime)),
                    Setter = Lambdas.UpdatedSinceDateTimeSetter ?? (Lambdas.UpdatedSinceDateTimeSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String? [], global::System.Boolean)>, global::System.DateTime>(Lambdas.Instance.SetUpdatedSinceDateTime)),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String? []), typeof(global::System.Boolean)}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String? [], global::System.Boolean)>, global::System.String? []>
                {
                    // includes is optional: HasDefaultValue is set and DefaultValue is null, where
                    // `null!` only silences the nullable warning and does not change the value.
                    // Without IsNonNullable, null is an accepted argument. The lookup passes the
                    // exact types (DateTime, String?[], Boolean), so only the overload with that
                    // signature can match, and the four BindingFlags let it be found whether it is
                    // instance or static, public or non-public.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = Lambdas.UpdatedSinceIncludesGetter ?? (Lambdas.UpdatedSinceIncludesGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String? [], global::System.Boolean)>, global::System.String? []>(Lambdas.Instance.GetUpdatedSinceIncludes)),
                    Setter = Lambdas.UpdatedSinceIncludesSetter ?? (Lambdas.UpdatedSinceIncludesSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String? [], global::System.Boolean)>, global::System.String? []>(Lambdas.Instance.SetUpdatedSinceIncludes)),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String? []), typeof(global::System.Boolean)}, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String? [], global::System.Boolean)>, global::System.Boolean>
                {
                    // includeDeleted sets HasDefaultValue but assigns no DefaultValue, so
                    // DefaultValue keeps whatever value the shape object starts with instead of an
                    // explicit one. As a Boolean it is marked IsNonNullable, and its delegates are
                    // the UpdatedSinceIncludeDeleted pair, distinct from those of the other two
                    // positions.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = Lambdas.UpdatedSinceIncludeDeletedGetter ?? (Lambdas.UpdatedSinceIncludeDeletedGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String? [], global::System.Boolean)>, global::System.Boolean>(Lambdas.Instance.GetUpdatedSinceIncludeDeleted)),
                    Setter = Lambdas.UpdatedSinceIncludeDeletedSetter ?? (Lambdas.UpdatedSinceIncludeDeletedSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String? [], global::System.Boolean)>, global::System.Boolean>(Lambdas.Instance.SetUpdatedSinceIncludeDeleted)),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String? []), typeof(global::System.Boolean)}, null)?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Builds the five parameter shapes of Terminal_GetPaginatedAsync over the tuple (Int32,
        /// Int32, String?, TerminalFilter?, String?[]). The first two are required and the last
        /// three are optional with a null default.
        /// __CreateMethod_IApiHub_343_Terminal_GetPaginatedAsync receives this method as its
        /// ParametersFactory delegate instead of calling it, so the array is built only when that
        /// delegate is invoked.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_343()
        {
            // The array order is again Position order, 0 through 4, which matches both the tuple
            // element order and the GetParameters() indices used below.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::System.Int32>
                {
                    // pageNumber and pageSize are the two IsRequired positions, 0 and 1. The
                    // ArgumentStateConstructor of the matching method shape passes 3ul, which is
                    // binary 11 with bits 0 and 1 set, matching exactly these two positions. If a
                    // parameter's IsRequired flag or Position changes, that mask needs to change
                    // in step.
                    Position = 0,
                    Name = "pageNumber",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = Lambdas.PaginatedPageNumberGetter ?? (Lambdas.PaginatedPageNumberGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::System.Int32>(Lambdas.Instance.GetPaginatedPageNumber)),
                    Setter = Lambdas.PaginatedPageNumberSetter ?? (Lambdas.PaginatedPageNumberSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::System.Int32>(Lambdas.Instance.SetPaginatedPageNumber)),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(global::System.String? [])}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::System.Int32>
                {
                    // pageSize has the same ParameterType (Int32) as pageNumber, so the two are
                    // told apart only by Position and by their own delegates,
                    // PaginatedPageSizeGetter/Setter versus PaginatedPageNumberGetter/Setter.
                    // Because the types are equal, swapping these delegates would still compile
                    // and would silently exchange page number and page size.
                    Position = 1,
                    Name = "pageSize",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = Lambdas.PaginatedPageSizeGetter ?? (Lambdas.PaginatedPageSizeGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::System.Int32>(Lambdas.Instance.GetPaginatedPageSize)),
                    Setter = Lambdas.PaginatedPageSizeSetter ?? (Lambdas.PaginatedPageSizeSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::System.Int32>(Lambdas.Instance.SetPaginatedPageSize)),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(global::System.String? [])}, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::System.String?>
                {
                    // search is declared String? but appears as typeof(String) in the lookup
                    // arrays. Nullable reference annotations do not exist at run time, so String?
                    // and String are the same System.Type, and the lookup still matches. It is
                    // optional with a null default and, like the other reference-typed parameters,
                    // is not marked IsNonNullable.
                    Position = 2,
                    Name = "search",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = Lambdas.PaginatedSearchGetter ?? (Lambdas.PaginatedSearchGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::System.String?>(Lambdas.Instance.GetPaginatedSearch)),
                    Setter = Lambdas.PaginatedSearchSetter ?? (Lambdas.PaginatedSearchSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::System.String?>(Lambdas.Instance.SetPaginatedSearch)),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(global::System.String? [])}, null)?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::Shared.Common.Filters.TerminalFilter?>
                {
                    // filter sits at Position 3 and is optional with a null default. The Type[]
                    // that selects the overload lists the parameter types in declared order. That
                    // array is repeated in six places for this method: five ReflectionInfoFactory
                    // lambdas and one MethodBaseFactory. Reordering or retyping the interface's
                    // parameters therefore means updating all six, or the lookups return null.
                    Position = 3,
                    Name = "filter",
                    ParameterType = TerminalFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = Lambdas.PaginatedFilterGetter ?? (Lambdas.PaginatedFilterGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::Shared.Common.Filters.TerminalFilter?>(Lambdas.Instance.GetPaginatedFilter)),
                    Setter = Lambdas.PaginatedFilterSetter ?? (Lambdas.PaginatedFilterSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::Shared.Common.Filters.TerminalFilter?>(Lambdas.Instance.SetPaginatedFilter)),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(global::System.String? [])}, null)?.GetParameters()[3],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::System.String? []>
                {
                    // The last position, 4, shares the name includes with parameters of other
                    // methods. It still needs its own PaginatedIncludes delegates, because its
                    // Getter and Setter are typed over this method's five-element state tuple, not
                    // the tuples of the other methods.
                    Position = 4,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = Lambdas.PaginatedIncludesGetter ?? (Lambdas.PaginatedIncludesGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::System.String? []>(Lambdas.Instance.GetPaginatedIncludes)),
                    Setter = Lambdas.PaginatedIncludesSetter ?? (Lambdas.PaginatedIncludesSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::System.String? []>(Lambdas.Instance.SetPaginatedIncludes)),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(global::System.String? [])}, null)?.GetParameters()[4],
                },
            };
        }

        /// <summary>
        /// Returns a new method shape for Terminal_GetPaginatedAsync on every call. It links the
        /// parameter factory above, a reflection lookup of the method, a fresh-state constructor
        /// and a cached invoker.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_343_Terminal_GetPaginatedAsync()
        {
            // The generic arguments fix the declaring type (IApiHub), the argument-state type (the
            // same five-element SmallArgumentState used by the parameter shapes) and the result
            // type (PaginatedResult<Terminal>). The state type must be identical to the one used
            // by the parameter shapes, or their Getter and Setter delegates could not operate on
            // states made by this shape.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>>
            {
                // The Name string also appears in the MethodBaseFactory and in all five parameter
                // ReflectionInfoFactory lambdas, so renaming the interface method means changing
                // all seven occurrences. ReturnType matches the third generic argument, the result
                // value, while IsAsync = true records that the call itself is asynchronous.
                // ArgumentStateConstructor starts every argument at its default: (0, 0, null,
                // null, null) with count 5 and mask 3ul. Setting pageNumber to 2 and pageSize to
                // 20 through the Setters fills exactly the two positions that the mask covers. The
                // invoker's generic arguments show that it takes an IApiHub target and this state
                // type.
                Name = "Terminal_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PaginatedResult_Terminal,
                ParametersFactory = __CreateMethodParameters_IApiHub_343,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::Shared.Common.Filters.TerminalFilter), typeof(global::System.String? [])}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>((default!, default!, default!, default!, default!), 5, 3ul),
                MethodInvoker = Lambdas.PaginatedInvoker ?? (Lambdas.PaginatedInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32, global::System.Int32, global::System.String?, global::Shared.Common.Filters.TerminalFilter?, global::System.String? [])>, global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>>(Lambdas.Instance.InvokePaginated)),
            };
        }
        /// <summary>
        /// Builds the two parameter shapes of Terminal_GetFirstAsync over the tuple
        /// (List&lt;SerializableOrderCriterion&gt;, String?[]). Neither parameter is marked
        /// IsRequired, so both may be left at their null defaults.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_344()
        {
            // Array order equals Position order, 0 then 1, matching the tuple and GetParameters()
            // indices.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>?>
                {
                    // orderCriteria is a nullable List of SerializableOrderCriterion with a null
                    // default, so it is not IsNonNullable. The lookup's Type[] names the plain
                    // List type, because the nullable annotation has no runtime form. Its
                    // delegates are the FirstOrderCriteria pair, distinct from the
                    // LastOrderCriteria pair that Terminal_GetLastAsync uses for the same tuple
                    // type.
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = Lambdas.FirstOrderCriteriaGetter ?? (Lambdas.FirstOrderCriteriaGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>?>(Lambdas.Instance.GetFirstOrderCriteria)),
                    Setter = Lambdas.FirstOrderCriteriaSetter ?? (Lambdas.FirstOrderCriteriaSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>?>(Lambdas.Instance.SetFirstOrderCriteria)),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String? [])}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::System.String? []>
                {
                    // includes at Position 1 is also optional with a null default. A fresh state
                    // from this method's constructor holds null here and at Position 0, the same
                    // values as the declared defaults.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = Lambdas.FirstIncludesGetter ?? (Lambdas.FirstIncludesGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::System.String? []>(Lambdas.Instance.GetFirstIncludes)),
                    Setter = Lambdas.FirstIncludesSetter ?? (Lambdas.FirstIncludesSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::System.String? []>(Lambdas.Instance.SetFirstIncludes)),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String? [])}, null)?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Returns a new method shape for Terminal_GetFirstAsync. The ArgumentStateConstructor
        /// passes count 2 and mask 0ul: no bit is set because neither parameter is IsRequired. The
        /// starting tuple (null, null) already equals the declared defaults.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_344_Terminal_GetFirstAsync()
        {
            // The state and result types (Terminal) are the same as in the Terminal_GetLastAsync
            // shape. The two shapes differ only in the method name used for reflection and
            // display, and in which Lambdas delegates they use.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::Shared.Common.Entities.Terminal>
            {
                // Terminal_GetFirstAsync occurs four times in this method and its parameter
                // factory: Name, two ReflectionInfoFactory lambdas and MethodBaseFactory. All four
                // must match the interface method's name. InvokeFirst, reached through
                // Lambdas.Instance, is wrapped once in a MethodInvoker and then reused from
                // Lambdas.FirstInvoker.
                Name = "Terminal_GetFirstAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Terminal,
                ParametersFactory = __CreateMethodParameters_IApiHub_344,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String? [])}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>((default!, default!), 2, 0ul),
                MethodInvoker = Lambdas.FirstInvoker ?? (Lambdas.FirstInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::Shared.Common.Entities.Terminal>(Lambdas.Instance.InvokeFirst)),
            };
        }
        /// <summary>
        /// Builds the two parameter shapes of Terminal_GetLastAsync. Its layout matches the
        /// Terminal_GetFirstAsync factory, with the same tuple type, names, positions and defaults,
        /// but every Getter and Setter comes from the Last-prefixed Lambdas members.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_345()
        {
            // Index and Position coincide here as well, 0 for orderCriteria and 1 for includes.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>?>
                {
                    // orderCriteria for Terminal_GetLastAsync is optional with a null default. Its
                    // ReflectionInfoFactory looks up Terminal_GetLastAsync with the
                    // (List<SerializableOrderCriterion>, String?[]) signature and takes parameter
                    // 0, returning null if no such method exists.
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = Lambdas.LastOrderCriteriaGetter ?? (Lambdas.LastOrderCriteriaGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>?>(Lambdas.Instance.GetLastOrderCriteria)),
                    Setter = Lambdas.LastOrderCriteriaSetter ?? (Lambdas.LastOrderCriteriaSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>?>(Lambdas.Instance.SetLastOrderCriteria)),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String? [])}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::System.String? []>
                {
                    // includes takes Position 1 with a null default. Its ReflectionInfoFactory
                    // reads GetParameters()[1] of the same overload, so this index must track the
                    // interface's parameter order.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = Lambdas.LastIncludesGetter ?? (Lambdas.LastIncludesGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::System.String? []>(Lambdas.Instance.GetLastIncludes)),
                    Setter = Lambdas.LastIncludesSetter ?? (Lambdas.LastIncludesSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::System.String? []>(Lambdas.Instance.SetLastIncludes)),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String? [])}, null)?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Returns a new method shape for Terminal_GetLastAsync, wired the same way as the
        /// Terminal_GetFirstAsync shape: count 2, mask 0ul, and a (null, null) starting tuple.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_345_Terminal_GetLastAsync()
        {
            // The generic arguments repeat those of the Terminal_GetFirstAsync shape, which keeps
            // this shape's state type compatible with the Last parameter shapes built above.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::Shared.Common.Entities.Terminal>
            {
                // Name, MethodBaseFactory and both ReflectionInfoFactory lambdas refer to
                // Terminal_GetLastAsync, and the invoker comes from Lambdas.Instance.InvokeLast,
                // cached in Lambdas.LastInvoker after the first call.
                Name = "Terminal_GetLastAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Terminal,
                ParametersFactory = __CreateMethodParameters_IApiHub_345,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String? [])}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>((default!, default!), 2, 0ul),
                MethodInvoker = Lambdas.LastInvoker ?? (Lambdas.LastInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, global::System.String? [])>, global::Shared.Common.Entities.Terminal>(Lambdas.Instance.InvokeLast)),
            };
        }
    }
}
