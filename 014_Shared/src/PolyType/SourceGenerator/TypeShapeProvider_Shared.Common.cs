/*
 * Describes six asynchronous IApiHub methods, which work with Location, LocationType and Lot
 * entities, as PolyType method and parameter shapes. Each method shape names its parameter-shape
 * factory through ParametersFactory and creates a SmallArgumentState through
 * ArgumentStateConstructor. Parameter shapes write into that state through their Setter and read
 * it through their Getter, and MethodInvoker unpacks it into a call on an IApiHub instance. A
 * single argument sits directly in Arg0, while several are packed into a tuple whose ItemN+1 holds
 * the parameter at Position N. Reflection objects are looked up by name and exact parameter types
 * only when a factory is invoked.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Shape for Location_DeleteAsync, whose result is described by the Boolean shape. The
        /// method has one parameter, so the argument state is typed on Location itself rather than
        /// on a tuple, and the invoker passes Arg0 unchanged.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_196_Location_DeleteAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location>, bool>
            {
                // The state starts as (default, 1, 1UL): Arg0 is null for the Location reference,
                // the count is one, and only bit 0 of the mask is set, which matches the single
                // parameter flagged IsRequired. MethodBaseFactory searches public, non-public,
                // static and instance members, so only the name and the exact Type array decide
                // the match; if the interface signature changes, GetMethod returns null. The
                // invoker dereferences target with the null-forgiving operator, so a null target
                // throws at the call itself.
                Name = "Location_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_196,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::Shared.Common.Entities.Location) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location>(default, 1, 1UL),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location> argState) => target!.Location_DeleteAsync(argState.Arg0),
            };
        }

        /// <summary>
        /// Builds the one-element parameter list for Location_DeleteAsync. Its Getter and Setter
        /// read and write Arg0 directly, because a single argument is not wrapped in a tuple.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_196()
        {
            // Position 0, the Arg0 slot and GetParameters()[0] all have to refer to the same first
            // parameter. If one of them changes without the others, the shape reads or reports the
            // wrong argument.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location>, global::Shared.Common.Entities.Location>
                {
                    // Location is both required and non-nullable, and DefaultValue is only default
                    // (null), with no HasDefaultValue flag. The ?. after GetMethod makes
                    // ReflectionInfoFactory yield null instead of throwing when the method can't
                    // be found.
                    Position = 0,
                    Name = "location",
                    ParameterType = Location,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location> state) => state.Arg0,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.Location> state, global::Shared.Common.Entities.Location value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Location_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::Shared.Common.Entities.Location) }, null)?.GetParameters()[0],
                },
            ];
        }

        /// <summary>
        /// Shape for LocationType_FindByIdAsync, which takes a Guid and a string array and whose
        /// result is described by the LocationType shape. The two arguments share one state slot as
        /// a (Guid, string[]) tuple, so Arg0.Item1 is the id and Arg0.Item2 is the includes array.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_197_LocationType_FindByIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::Shared.Common.Entities.LocationType>
            {
                // The state is built as (default, 2, 1UL): the count is two and the mask is binary
                // 01, so only bit 0, for id, is set. That agrees with the parameter list below,
                // where id is IsRequired and includes has a default. The invoker spreads Item1 and
                // Item2 in parameter order, and the reflection lookup needs exactly typeof(Guid)
                // followed by typeof(string[]).
                Name = "LocationType_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = LocationType,
                ParametersFactory = __CreateMethodParameters_IApiHub_197,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("LocationType_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>(default, 2, 1UL),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> argState) => target!.LocationType_FindByIdAsync(argState.Arg0.Item1, argState.Arg0.Item2),
            };
        }

        /// <summary>
        /// Parameter list for LocationType_FindByIdAsync, in the same order as the tuple fields.
        /// Entry N reads and writes ItemN+1 and asks reflection for GetParameters()[N].
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_197()
        {
            // The entries are Position 0, the Guid id, and Position 1, the includes array.
            // Reordering them without swapping the tuple items and indices would pair names with
            // the wrong values.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::System.Guid>
                {
                    // id is a value type, so it is non-nullable, and it is required with no
                    // default value. This is the one set bit in the 1UL mask above.
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state) => state.Arg0.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state, global::System.Guid value) => state.Arg0.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("LocationType_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, string[]>
                {
                    // includes is optional: HasDefaultValue is true and DefaultValue is default,
                    // which is a null array. It is neither required nor non-nullable, so the
                    // Setter accepts string[]? and a null can be stored in Item2.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state) => state.Arg0.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state, string[]? value) => state.Arg0.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("LocationType_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]) }, null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Shape for LocationType_GetAllAsync, whose result is described by the List_LocationType
        /// shape. Its two arguments, includes and includeDeleted, are packed as a (string[], bool)
        /// tuple.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_198_LocationType_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.LocationType>>
            {
                // This shape's mask is 0UL rather than 1UL, because neither parameter is marked
                // IsRequired; both carry HasDefaultValue. The count of 2 still matches the two
                // tuple items that the invoker passes in order.
                Name = "LocationType_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_LocationType,
                ParametersFactory = __CreateMethodParameters_IApiHub_198,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("LocationType_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(string[]), typeof(bool) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)>(default, 2, 0UL),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> argState) => target!.LocationType_GetAllAsync(argState.Arg0.Item1, argState.Arg0.Item2),
            };
        }

        /// <summary>
        /// Parameter list for LocationType_GetAllAsync. Here includes comes first, so it maps to
        /// Item1 and GetParameters()[0], unlike the FindById shapes where includes is second.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_198()
        {
            // Both entries are optional, which is why no bit in the 0UL mask is set. A caller can
            // leave either argument at its default.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)>, string[]>
                {
                    // The includes array defaults to null, through DefaultValue = default, and may
                    // be set to null through the string[]? Setter.
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state) => state.Arg0.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state, string[]? value) => state.Arg0.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("LocationType_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(string[]), typeof(bool) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)>, bool>
                {
                    // includeDeleted is a bool, so it is non-nullable. It has HasDefaultValue set,
                    // but unlike includes it has no DefaultValue assignment in this initializer.
                    // It is read from and written to Arg0.Item2, and reflection reports it as
                    // GetParameters()[1].
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state) => state.Arg0.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state, bool value) => state.Arg0.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("LocationType_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(string[]), typeof(bool) }, null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Shape for LocationType_GetUpdatedSinceAsync, which takes a DateTime, a string array and
        /// a bool and whose result is described by the List_LocationType shape. The arguments are
        /// packed as a three-item tuple in that order.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_199_LocationType_GetUpdatedSinceAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.LocationType>>
            {
                // The state is built as (default, 3, 1UL). Positions 0, 1 and 2 correspond to mask
                // bits 1, 2 and 4, and only the bit for dateTime is set, so the mask totals 1. The
                // invoker passes Item1, Item2 and Item3 in order, and the reflection Type array
                // lists the same three types in that sequence.
                Name = "LocationType_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_LocationType,
                ParametersFactory = __CreateMethodParameters_IApiHub_199,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("LocationType_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(string[]), typeof(bool) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>(default, 3, 1UL),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> argState) => target!.LocationType_GetUpdatedSinceAsync(argState.Arg0.Item1, argState.Arg0.Item2, argState.Arg0.Item3),
            };
        }

        /// <summary>
        /// Parameter list for LocationType_GetUpdatedSinceAsync. It has three entries whose
        /// positions 0 to 2 map to Item1 to Item3 and to GetParameters()[0] to [2].
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_199()
        {
            // Only the first entry is required. The other two repeat the optional includes and
            // includeDeleted pattern of LocationType_GetAllAsync, shifted one position later.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, global::System.DateTime>
                {
                    // dateTime is required and non-nullable, with no default. Its
                    // default(DateTime) initial value in the state is only a placeholder until the
                    // Setter writes Item1.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state) => state.Arg0.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state, global::System.DateTime value) => state.Arg0.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("LocationType_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(string[]), typeof(bool) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, string[]>
                {
                    // includes sits at Position 1 here, so it uses Item2 and GetParameters()[1].
                    // It is optional, with a null default, and its Setter accepts null.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state) => state.Arg0.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state, string[]? value) => state.Arg0.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("LocationType_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(string[]), typeof(bool) }, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, bool>
                {
                    // includeDeleted is the last parameter and maps to Item3 and
                    // GetParameters()[2]. It is non-nullable because it is a bool, and it is
                    // optional through HasDefaultValue.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state) => state.Arg0.Item3,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state, bool value) => state.Arg0.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("LocationType_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(string[]), typeof(bool) }, null)?.GetParameters()[2],
                },
            ];
        }

        /// <summary>
        /// Shape for Lot_FindByIdAsync, which matches LocationType_FindByIdAsync except for its
        /// name and its Lot result shape. It uses the same (Guid, string[]) tuple layout.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_200_Lot_FindByIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::Shared.Common.Entities.Lot>
            {
                // The state is (default, 2, 1UL), so only the id at position 0 is flagged by the
                // mask. The invoker and the reflection lookup both depend on the exact Guid then
                // string[] order.
                Name = "Lot_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Lot,
                ParametersFactory = __CreateMethodParameters_IApiHub_200,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Lot_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>(default, 2, 1UL),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> argState) => target!.Lot_FindByIdAsync(argState.Arg0.Item1, argState.Arg0.Item2),
            };
        }

        /// <summary>
        /// Parameter list for Lot_FindByIdAsync, with entries 0 and 1 bound to Item1 and Item2 of
        /// the tuple.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_200()
        {
            // This list is identical in layout to the LocationType_FindByIdAsync list. Only the
            // method name passed to GetMethod differs.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::System.Guid>
                {
                    // The Guid id is required and non-nullable. It is the one parameter behind the
                    // 1UL mask.
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state) => state.Arg0.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state, global::System.Guid value) => state.Arg0.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Lot_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, string[]>
                {
                    // includes is optional with a null default, and it is read and written through
                    // Item2. ReflectionInfoFactory returns null, rather than throwing, if
                    // Lot_FindByIdAsync with these parameter types can't be found.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state) => state.Arg0.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state, string[]? value) => state.Arg0.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Lot_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]) }, null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Shape for Lot_GetByIdsAsync, which takes a sequence of Guids and a string array and
        /// whose result is described by the List_Lot shape. The two arguments are packed as an
        /// (IEnumerable&lt;Guid&gt;, string[]) tuple.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_201_Lot_GetByIdsAsync()
        {
            // The tuple's first item is the IEnumerable<Guid> and its second is the string[]. The
            // invoker passes them as Item1 then Item2, and the reflection Type array lists them in
            // the same order.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid>, string[])>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Lot>>
            {
                // The state is built as (default, 2, 1UL), so only bit 0 of the mask is set. In
                // the other shapes here, that pattern lines up with a required first parameter and
                // an optional second one. MethodBaseFactory matches the interface method by name
                // and by the exact IEnumerable<Guid> and string[] types, so a change such as using
                // List<Guid> would make it return null.
                Name = "Lot_GetByIdsAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Lot,
                ParametersFactory = __CreateMethodParameters_IApiHub_201,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Lot_GetByIdsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[] { typeof(global::System.Collections.Generic.IEnumerable<global::System.Guid>), typeof(string[]) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid>, string[])>(default, 2, 1UL),
                MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid>, string[])> argState) => target!.Lot_GetByIdsAsync(argState.Arg0.Item1, argState.Arg0.Item2),
            };
        }
    }
}
