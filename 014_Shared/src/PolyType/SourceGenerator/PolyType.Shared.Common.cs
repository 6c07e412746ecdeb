/*
 * Describes asynchronous methods of the IApiHub interface as PolyType method and parameter shapes,
 * with one extra parameter list for EggGraderProductionSystemMapping_GetAllAsync. Each method
 * shape gives a name, a return type and an exact reflection lookup. It also names a sibling method
 * that builds its parameter shapes, creates a SmallArgumentState with one tuple slot per
 * parameter, and forwards those slots in order to the interface method. Each parameter shape reads
 * and writes one slot of that same state, so its Position, its ArgN slot and its GetParameters()
 * index must all agree. Calls go in this order: create the state, fill its slots through the
 * setters, then hand it to MethodInvoker.
 */
#pragma warning disable 1591
#nullable enable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the parameter shapes for the two-argument
        /// EggGraderProductionSystemMapping_GetAllAsync overload. A fresh array is returned on each
        /// call, and each element targets one slot of a (String[] includes, Boolean includeDeleted)
        /// argument-state tuple.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_101()
        {
            // Array order follows parameter position. Element 0 maps to Arg0 and
            // GetParameters()[0], and element 1 maps to Arg1 and GetParameters()[1], so reordering
            // the elements alone would pair names with the wrong slots.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]>
                {
                    // Position 0 pairs with Arg0 in the getter and setter and with index 0 in the
                    // reflection lookup. HasDefaultValue with a null DefaultValue lets callers
                    // leave includes out entirely.
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.String[])default!,
                    Getter = static arg => arg.Arg0,
                    Setter = static (ref arg, value) => arg.Arg0 = value,
                    ReflectionInfoFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.String[]), typeof(global::System.Boolean)}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>
                {
                    // includeDeleted is flagged IsNonNullable because Boolean is a value type.
                    // HasDefaultValue is set but DefaultValue is left unassigned here, unlike
                    // includes, so whatever default the shape type supplies applies.
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static arg => arg.Arg1,
                    Setter = static (ref arg, value) => arg.Arg1 = value,
                    ReflectionInfoFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.String[]), typeof(global::System.Boolean)}, null)?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Builds the shape for EggGraderProductionSystemMapping_GetUpdatedSinceAsync, a
        /// three-argument call whose result is a list of mappings. The shape ties together the
        /// parameter factory, the argument state and the invoker below.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_102_EggGraderProductionSystemMapping_GetUpdatedSinceAsync()
        {
            // The generic arguments fix three things: the target type is IApiHub, the argument
            // state is a (DateTime, String[], Boolean) tuple, and the result type is
            // List<EggGraderProductionSystemMapping>. The parameter shapes from
            // __CreateMethodParameters_IApiHub_102 must use the same tuple type for their getters
            // and setters to fit.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductionSystemMapping>>
            {
                // Name must match the interface member exactly, because MethodBaseFactory looks it
                // up by this same string. The Type[] passed there (DateTime, String[], Boolean)
                // picks the overload precisely. ParametersFactory receives the method group rather
                // than its result, so building the parameter array is left to whoever invokes the
                // factory. If the interface signature changes, GetMethod returns null and the null
                // flows out of MethodBaseFactory.
                Name = "EggGraderProductionSystemMapping_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_EggGraderProductionSystemMapping,
                ParametersFactory = __CreateMethodParameters_IApiHub_102,
                MethodBaseFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>((( default, null, default)), parameterCount: 3, constructorParameterMask: 1ul),
                MethodInvoker = static (target, arguments) =>
                {
                    // Passes the three slots positionally: Arg0 is dateTime, Arg1 is includes,
                    // Arg2 is includeDeleted. The state starts as (default, null, default), so a
                    // caller that never sets includes passes null, matching the declared default.
                    // The value returned by the interface method is returned unchanged.
                    return target.EggGraderProductionSystemMapping_GetUpdatedSinceAsync(arguments.Arg0, arguments.Arg1, arguments.Arg2);
                },
            };
        }

        /// <summary>
        /// Builds the three parameter shapes for
        /// EggGraderProductionSystemMapping_GetUpdatedSinceAsync. The elements sit in positional
        /// order and share the (DateTime dateTime, String[] includes, Boolean includeDeleted)
        /// argument state used by the method shape above.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_102()
        {
            // Only the first element is IsRequired, and in ArgumentStateConstructor above the mask
            // 1ul has only bit 0 set, so both point at position 0. The other two parameters carry
            // HasDefaultValue instead.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.DateTime>
                {
                    // dateTime is the one required argument and has no default. Its setter takes
                    // the state by ref, so the write lands in the caller's own argument-state
                    // variable, which is then handed to MethodInvoker.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static arg => arg.Arg0,
                    Setter = static (ref arg, value) => arg.Arg0 = value,
                    ReflectionInfoFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]>
                {
                    // includes moves to position 1 here, so its getter and setter use Arg1 and its
                    // reflection lookup uses GetParameters()[1]. Its shape is otherwise the same
                    // as the includes entries of the other methods.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.String[])default!,
                    Getter = static arg => arg.Arg1,
                    Setter = static (ref arg, value) => arg.Arg1 = value,
                    ReflectionInfoFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)}, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>
                {
                    // includeDeleted is the last slot, Arg2. If a parameter were inserted before
                    // it, the Position value, the ArgN accessor, the tuple type and the
                    // GetParameters index would all need to shift together.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static arg => arg.Arg2,
                    Setter = static (ref arg, value) => arg.Arg2 = value,
                    ReflectionInfoFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean)}, null)?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Builds the shape for EggGraderProductionSystemMapping_FindByIdAsync. That method takes a
        /// Guid and an optional includes array, and its declared return type is a single
        /// EggGraderProductionSystemMapping rather than a list.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_103_EggGraderProductionSystemMapping_FindByIdAsync()
        {
            // The argument state is a (Guid id, String[] includes) tuple. It is the same tuple
            // shape used for GetByEggGraderIdAsync, but each method builds its own state and
            // parameter shapes.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::Shared.Common.Entities.EggGraderProductionSystemMapping>
            {
                // The reflection lookup passes Guid and String[] as the exact parameter types.
                // ArgumentStateConstructor seeds the state with (default, null), giving Guid.Empty
                // for id until a setter writes it, and uses parameterCount 2.
                Name = "EggGraderProductionSystemMapping_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = EggGraderProductionSystemMapping,
                ParametersFactory = __CreateMethodParameters_IApiHub_103,
                MethodBaseFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.String[])}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>((( default, null)), parameterCount: 2, constructorParameterMask: 1ul),
                MethodInvoker = static (target, arguments) =>
                {
                    // Forwards Arg0 as the id and Arg1 as includes to the interface method on
                    // target, and returns its result.
                    return target.EggGraderProductionSystemMapping_FindByIdAsync(arguments.Arg0, arguments.Arg1);
                },
            };
        }

        /// <summary>
        /// Builds the two parameter shapes for EggGraderProductionSystemMapping_FindByIdAsync, in
        /// positional order, over its (Guid, String[]) argument state.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_103()
        {
            // Element 0 is the required id and element 1 is the optional includes array. Each
            // reflection factory repeats the full GetMethod lookup and then indexes into
            // GetParameters().
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::System.Guid>
                {
                    // id is required and non-nullable and has no default. Because Guid is a value
                    // type, an unset slot still holds Guid.Empty from the initial state rather
                    // than null.
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static arg => arg.Arg0,
                    Setter = static (ref arg, value) => arg.Arg0 = value,
                    ReflectionInfoFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.String[])}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::System.String[]>
                {
                    // includes defaults to null, in the same way as the includes parameter of the
                    // other methods in this class.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.String[])default!,
                    Getter = static arg => arg.Arg1,
                    Setter = static (ref arg, value) => arg.Arg1 = value,
                    ReflectionInfoFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.String[])}, null)?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Builds the shape for EggGraderProductionSystemMapping_GetByEggGraderIdAsync. It has the
        /// same parameter layout as FindByIdAsync, but the declared return type is
        /// List&lt;EggGraderProductionSystemMapping&gt;.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_104_EggGraderProductionSystemMapping_GetByEggGraderIdAsync()
        {
            // The third generic argument, List<EggGraderProductionSystemMapping>, has to agree
            // with ReturnType below. It is also the element of difference from the FindByIdAsync
            // shape.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductionSystemMapping>>
            {
                // The reflection lookup is keyed on this exact name plus the (Guid, String[])
                // parameter types. Renaming the interface member without updating this string
                // makes MethodBaseFactory yield null.
                Name = "EggGraderProductionSystemMapping_GetByEggGraderIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_EggGraderProductionSystemMapping,
                ParametersFactory = __CreateMethodParameters_IApiHub_104,
                MethodBaseFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_GetByEggGraderIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.String[])}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>((( default, null)), parameterCount: 2, constructorParameterMask: 1ul),
                MethodInvoker = static (target, arguments) =>
                {
                    // Forwards Arg0 as the id and Arg1 as includes and returns whatever the
                    // interface method returns.
                    return target.EggGraderProductionSystemMapping_GetByEggGraderIdAsync(arguments.Arg0, arguments.Arg1);
                },
            };
        }

        /// <summary>
        /// Builds the parameter shapes for EggGraderProductionSystemMapping_GetByEggGraderIdAsync.
        /// Their positions, slots and reflection indexes mirror those of FindByIdAsync, but every
        /// lookup targets this method's name.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_104()
        {
            // The order is id first and includes second. This must match both the tuple order in
            // the argument-state type and the parameter order of the interface method.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::System.Guid>
                {
                    // id is required and non-nullable. Its getter and setter use Arg0 of the
                    // shared argument state.
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static arg => arg.Arg0,
                    Setter = static (ref arg, value) => arg.Arg0 = value,
                    ReflectionInfoFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_GetByEggGraderIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.String[])}, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::System.String[]>
                {
                    // includes is optional, with a null default. It is read and written through
                    // Arg1 and reflects to GetParameters()[1].
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.String[])default!,
                    Getter = static arg => arg.Arg1,
                    Setter = static (ref arg, value) => arg.Arg1 = value,
                    ReflectionInfoFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_GetByEggGraderIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.String[])}, null)?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Builds the shape for EggGraderProductionSystemMapping_AddAsync. That method takes a
        /// single mapping entity and declares Guid as its result type.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_105_EggGraderProductionSystemMapping_AddAsync()
        {
            // With only one parameter, the argument state wraps the entity type directly instead
            // of a tuple, but it is still read through Arg0.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>, global::System.Guid>
            {
                // ArgumentStateConstructor seeds the slot with a null entity using the
                // null-forgiving operator, so the slot stays null until the setter runs.
                // parameterCount is 1 and the mask is 1ul.
                Name = "EggGraderProductionSystemMapping_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_105,
                MethodBaseFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping)}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>((default(global::Shared.Common.Entities.EggGraderProductionSystemMapping))!, parameterCount: 1, constructorParameterMask: 1ul),
                MethodInvoker = static (target, arguments) =>
                {
                    // Passes the single Arg0 entity to the interface method and returns the
                    // result.
                    return target.EggGraderProductionSystemMapping_AddAsync(arguments.Arg0);
                },
            };
        }

        /// <summary>
        /// Builds the one parameter shape for EggGraderProductionSystemMapping_AddAsync over its
        /// single-entity argument state.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_105()
        {
            // The array holds exactly one element, matching parameterCount 1 in the method shape.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>, global::Shared.Common.Entities.EggGraderProductionSystemMapping>
                {
                    // The entity parameter is IsRequired and IsNonNullable. DefaultValue is null
                    // but HasDefaultValue is not set, so that null is not marked as a default for
                    // callers to rely on.
                    Position = 0,
                    Name = "eggGraderProductionSystemMapping",
                    ParameterType = EggGraderProductionSystemMapping,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::Shared.Common.Entities.EggGraderProductionSystemMapping)default!,
                    Getter = static arg => arg.Arg0,
                    Setter = static (ref arg, value) => arg.Arg0 = value,
                    ReflectionInfoFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping)}, null)?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Builds the shape for EggGraderProductionSystemMapping_UpdateAsync. Its layout is the
        /// same as AddAsync: one mapping entity in and a declared Guid result.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_106_EggGraderProductionSystemMapping_UpdateAsync()
        {
            // The generic arguments are identical to those of AddAsync. Only the name, the lookups
            // and the invoked member tell the two shapes apart.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>, global::System.Guid>
            {
                // MethodBaseFactory looks up UpdateAsync by name with the entity type as its only
                // parameter type, and yields null if no such member exists.
                Name = "EggGraderProductionSystemMapping_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_106,
                MethodBaseFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping)}, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>((default(global::Shared.Common.Entities.EggGraderProductionSystemMapping))!, parameterCount: 1, constructorParameterMask: 1ul),
                MethodInvoker = static (target, arguments) =>
                {
                    // Calls UpdateAsync on target with the entity from Arg0 and returns the
                    // result.
                    return target.EggGraderProductionSystemMapping_UpdateAsync(arguments.Arg0);
                },
            };
        }

        /// <summary>
        /// Builds the single parameter shape for EggGraderProductionSystemMapping_UpdateAsync. Its
        /// reflection lookup resolves against UpdateAsync, not AddAsync.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_106()
        {
            // One element, at position 0, matching the single Arg0 slot of the argument state.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggGraderProductionSystemMapping>, global::Shared.Common.Entities.EggGraderProductionSystemMapping>
                {
                    // The entity is required and non-nullable, and HasDefaultValue is not set, as
                    // in AddAsync. The setter writes through ref into the caller's argument state
                    // before MethodInvoker reads Arg0.
                    Position = 0,
                    Name = "eggGraderProductionSystemMapping",
                    ParameterType = EggGraderProductionSystemMapping,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::Shared.Common.Entities.EggGraderProductionSystemMapping)default!,
                    Getter = static arg => arg.Arg0,
                    Setter = static (ref arg, value) => arg.Arg0 = value,
                    ReflectionInfoFactory = static () =>  typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.EggGraderProductionSystemMapping)}, null)?.GetParameters()[0],
                },
            };
        }
    }
}
#pragma warning restore 1591
