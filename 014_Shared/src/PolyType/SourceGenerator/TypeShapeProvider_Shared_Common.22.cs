/*
 * Builds source-generated PolyType shapes that describe several methods of the IApiHub interface:
 * LotType_GetUpdatedSinceAsync (its parameters only) and the OfflineShipment find, list and count
 * calls. Each method-shape factory packs the call's arguments into a SmallArgumentState holding a
 * value tuple. It links a parameters factory, a reflection lookup and an invoker that unpacks the
 * tuple into a real call on an IApiHub target. Each parameter shape reads and writes one tuple
 * slot, and its Position must match both that slot and the reflected parameter index. Type shapes
 * such as this.Guid or this.Array_String are reused from the provider rather than built here.
 */
#nullable enable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Describes the three parameters of IApiHub.LotType_GetUpdatedSinceAsync(DateTime,
        /// String[], bool), as named in the reflection lookups, over a (DateTime, String[], bool)
        /// argument tuple.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_210()
        {
            // A new array and new shape objects are built on each call. Array order follows
            // Position, so index 0 is dateTime, index 1 is includes and index 2 is includeDeleted.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], bool)>, global::System.DateTime>()
                {
                    // Position 0 maps to tuple Item1 and to GetParameters()[0]. If one of the
                    // three drifts from the others, the getter, setter and reflection info would
                    // describe different parameters. Required and non-nullable, so callers must
                    // supply a DateTime; the default tuple holds DateTime's default value.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = this.DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Value.Item1,
                    Setter = static (ref state, value) => state.Value.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("LotType_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(bool) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], bool)>, global::System.String[]>()
                {
                    // Optional array parameter whose declared default is null. A caller that never
                    // sets it leaves Item2 at the tuple default, which for an array reference is
                    // also null.
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.String[]?)null,
                    Getter = static (ref state) => state.Value.Item2,
                    Setter = static (ref state, value) => state.Value.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("LotType_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(bool) }, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], bool)>, bool>()
                {
                    // Optional bool flag. HasDefaultValue is set, but this initializer assigns no
                    // DefaultValue. A state that is never written holds false in Item3, which is
                    // the default for bool.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Value.Item3,
                    Setter = static (ref state, value) => state.Value.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("LotType_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(bool) }, null)?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Shapes IApiHub.OfflineShipment_FindByIdAsync(Guid, String[]). The method is resolved by
        /// name plus exact parameter types, so another overload with a different signature is not
        /// picked up.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_211_OfflineShipment_FindByIdAsync()
        {
            // Generic arguments are, in order, the declaring interface, the argument-state type
            // and the result type. The result is the entity itself, with asynchrony recorded
            // separately through IsAsync.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::Shared.Common.Entities.OfflineShipment>()
            {
                // ParametersFactory is assigned as a method-group delegate, so the parameter
                // shapes are only built when that delegate is invoked. MethodBaseFactory and
                // ArgumentStateConstructor are static lambdas, which cannot capture state. The
                // reflection lookup returns null through ?. if no matching method exists. The
                // fresh state starts as default((Guid, String[])), so id is the default Guid and
                // includes is null. argCount 2 matches the tuple's arity. For example, setting
                // only id to some Guid g and invoking calls
                // target.OfflineShipment_FindByIdAsync(g, null).
                Name = "OfflineShipment_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.OfflineShipment,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_211,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::System.Guid), typeof(global::System.String[]) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>(default((global::System.Guid, global::System.String[]))!, argCount: 2, nullableBitmap: 0b_0000_0001UL),
                MethodInvoker = static (ref state, target) => target.OfflineShipment_FindByIdAsync(state.Value.Item1, state.Value.Item2),
            };
        }

        /// <summary>
        /// Parameter shapes for OfflineShipment_FindByIdAsync over the (Guid, String[]) tuple. The
        /// reflection type list here must stay identical to the one in the method shape, or the two
        /// lookups could resolve different methods.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_211()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>()
                {
                    // id is the only required parameter. Position 0 pairs Item1 with
                    // GetParameters()[0]. Getter and setter take the state by ref and write the
                    // tuple slot directly.
                    Position = 0,
                    Name = "id",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Value.Item1,
                    Setter = static (ref state, value) => state.Value.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::System.Guid), typeof(global::System.String[]) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.String[]>()
                {
                    // includes sits at Position 1 and Item2. Its declared default is null, which
                    // matches the tuple default for an array left unset.
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.String[]?)null,
                    Getter = static (ref state) => state.Value.Item2,
                    Setter = static (ref state, value) => state.Value.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::System.Guid), typeof(global::System.String[]) }, null)?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Shapes IApiHub.OfflineShipment_FindByBarcodeAsync(String, String[]) with the same layout
        /// as the by-id shape. The first slot is a string key instead of a Guid.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_212_OfflineShipment_FindByBarcodeAsync()
        {
            // The argument tuple is (String, String[]). A fresh state therefore holds null in both
            // slots until a setter writes them.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>, global::Shared.Common.Entities.OfflineShipment>()
            {
                // Invocation forwards Item1 then Item2 in that order. Swapping Position values on
                // the parameter shapes without changing this invoker would pass the barcode and
                // includes to the wrong arguments.
                Name = "OfflineShipment_FindByBarcodeAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.OfflineShipment,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_212,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_FindByBarcodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::System.String), typeof(global::System.String[]) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>(default((global::System.String, global::System.String[]))!, argCount: 2, nullableBitmap: 0b_0000_0001UL),
                MethodInvoker = static (ref state, target) => target.OfflineShipment_FindByBarcodeAsync(state.Value.Item1, state.Value.Item2),
            };
        }

        /// <summary>
        /// Parameter shapes for OfflineShipment_FindByBarcodeAsync over the (String, String[])
        /// tuple, reflected with the same exact type list as the method shape.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_212()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>, global::System.String?>()
                {
                    // The shape's value type is String?, while tuple slot Item1 is a non-nullable
                    // String. The setter therefore applies the null-forgiving operator when
                    // storing. barcode is marked required and non-nullable, and it also carries a
                    // null DefaultValue without HasDefaultValue being set.
                    Position = 0,
                    Name = "barcode",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::System.String?)null,
                    Getter = static (ref state) => state.Value.Item1,
                    Setter = static (ref state, value) => state.Value.Item1 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_FindByBarcodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::System.String), typeof(global::System.String[]) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>, global::System.String[]>()
                {
                    // Same optional includes array as the other lookups. Position 1, Item2 and
                    // GetParameters()[1] stay aligned.
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.String[]?)null,
                    Getter = static (ref state) => state.Value.Item2,
                    Setter = static (ref state, value) => state.Value.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_FindByBarcodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::System.String), typeof(global::System.String[]) }, null)?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Shapes IApiHub.OfflineShipment_GetAllAsync(String, OfflineShipmentFilter, String[],
        /// bool). It returns a List of OfflineShipment and uses a four-slot argument tuple.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_213_OfflineShipment_GetAllAsync()
        {
            // ReturnType points at the provider's list shape rather than the element shape. Code
            // consuming this method sees a collection result.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::Shared.Common.Filters.OfflineShipmentFilter, global::System.String[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.OfflineShipment>>()
            {
                // Every parameter of this method has a default, so a state that is never written
                // still produces a valid call. default((String, OfflineShipmentFilter, String[],
                // bool)) gives (null, null, null, false), and invoking then calls
                // OfflineShipment_GetAllAsync(null, null, null, false). argCount 4 matches the
                // tuple's four items.
                Name = "OfflineShipment_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_OfflineShipment,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_213,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.OfflineShipmentFilter), typeof(global::System.String[]), typeof(bool) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::Shared.Common.Filters.OfflineShipmentFilter, global::System.String[], bool)>(default((global::System.String, global::Shared.Common.Filters.OfflineShipmentFilter, global::System.String[], bool))!, argCount: 4, nullableBitmap: 0b_0000_0000UL),
                MethodInvoker = static (ref state, target) => target.OfflineShipment_GetAllAsync(state.Value.Item1, state.Value.Item2, state.Value.Item3, state.Value.Item4),
            };
        }

        /// <summary>
        /// Parameter shapes for OfflineShipment_GetAllAsync, one per tuple slot. Positions run 0 to
        /// 3, matching Item1 to Item4 and GetParameters()[0] to [3].
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_213()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::Shared.Common.Filters.OfflineShipmentFilter, global::System.String[], bool)>, global::System.String?>()
                {
                    // search is an optional string with a null default. As with barcode, the
                    // String? value type requires value! to store into the non-nullable tuple
                    // slot.
                    Position = 0,
                    Name = "search",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.String?)null,
                    Getter = static (ref state) => state.Value.Item1,
                    Setter = static (ref state, value) => state.Value.Item1 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.OfflineShipmentFilter), typeof(global::System.String[]), typeof(bool) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::Shared.Common.Filters.OfflineShipmentFilter, global::System.String[], bool)>, global::Shared.Common.Filters.OfflineShipmentFilter>()
                {
                    // filter is an optional reference parameter defaulting to null. It reuses the
                    // provider's OfflineShipmentFilter shape, so a caller building arguments can
                    // also describe the filter's own members through that shape.
                    Position = 1,
                    Name = "filter",
                    ParameterType = this.OfflineShipmentFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::Shared.Common.Filters.OfflineShipmentFilter?)null,
                    Getter = static (ref state) => state.Value.Item2,
                    Setter = static (ref state, value) => state.Value.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.OfflineShipmentFilter), typeof(global::System.String[]), typeof(bool) }, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::Shared.Common.Filters.OfflineShipmentFilter, global::System.String[], bool)>, global::System.String[]>()
                {
                    // Position 2 maps to Item3. The same optional includes array as the find
                    // methods is used, with a null default.
                    Position = 2,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.String[]?)null,
                    Getter = static (ref state) => state.Value.Item3,
                    Setter = static (ref state, value) => state.Value.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.OfflineShipmentFilter), typeof(global::System.String[]), typeof(bool) }, null)?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::Shared.Common.Filters.OfflineShipmentFilter, global::System.String[], bool)>, bool>()
                {
                    // Last slot, Position 3 and Item4. It is a non-nullable bool, so an unset
                    // state passes false, and no DefaultValue is assigned in this initializer.
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Value.Item4,
                    Setter = static (ref state, value) => state.Value.Item4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.OfflineShipmentFilter), typeof(global::System.String[]), typeof(bool) }, null)?.GetParameters()[3],
                },
            };
        }

        /// <summary>
        /// Shapes IApiHub.OfflineShipment_GetCountAsync(OfflineShipmentFilter, bool) with an Int32
        /// result. Its parameter shapes come from __CreateMethodParameters_IApiHub_214.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_214_OfflineShipment_GetCountAsync()
        {
            // The argument tuple is (OfflineShipmentFilter, bool). A fresh state holds a null
            // filter and false until its setters run.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.OfflineShipmentFilter, bool)>, global::System.Int32>()
            {
                // argCount 2 matches the tuple. The invoker forwards Item1 as the filter and Item2
                // as the flag. For example, a state with only the flag set to true calls
                // target.OfflineShipment_GetCountAsync(null, true).
                Name = "OfflineShipment_GetCountAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Int32,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_214,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("OfflineShipment_GetCountAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(global::Shared.Common.Filters.OfflineShipmentFilter), typeof(bool) }, null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.OfflineShipmentFilter, bool)>(default((global::Shared.Common.Filters.OfflineShipmentFilter, bool))!, argCount: 2, nullableBitmap: 0b_0000_0000UL),
                MethodInvoker = static (ref state, target) => target.OfflineShipment_GetCountAsync(state.Value.Item1, state.Value.Item2),
            };
        }
    }
}
