/*
 * Describes six methods of the Shared.Common.Interfaces.IApiHub interface as PolyType method
 * shapes, so a caller can learn each method's name, parameters and return type and invoke it
 * through a typed argument state instead of calling it directly. Each method-shape factory names
 * its parameter-shape factory through ParametersFactory. ArgumentStateConstructor makes an empty
 * SmallArgumentState, the parameter shapes' Setter delegates fill it position by position, and
 * MethodInvoker reads the filled state and calls the interface method on a target. Reflection
 * handles are built on demand by factories that look the method up again by name and exact
 * parameter types, so those names and type lists must stay in step with the interface declaration.
 */
#pragma warning disable CS1591 // missing XML comment for publicly visible type or member
#pragma warning disable IDE0055 // Fix formatting
namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;

    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the shape of EggProducerSite_SaveAsync, which takes one EggProducerSite and
        /// yields a Guid; every call returns a new shape instance with its own set of delegates.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_133_EggProducerSite_SaveAsync()
        {
            // With a single parameter the argument state's type argument is the entity itself
            // rather than a tuple, so the invoker passes state.Arguments straight through; the
            // state starts from null!, and a Setter is expected to replace that value before
            // invoking, since the parameter is marked IsRequired and IsNonNullable.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>, global::System.Guid>
            {
                // In the state constructor call (null!, 1, 1) the two numbers equal this method's
                // parameter count and how many of its parameters are marked IsRequired, and the
                // other methods here follow the same pairing, for example (default, 3, 1) for the
                // three-parameter GetUpdatedSinceAsync with only dateTime required.
                // MethodBaseFactory searches instance and static, public and non-public members by
                // the exact type list, and the trailing ! only silences the nullable warning, so a
                // name or type list that stops matching gives null rather than an exception.
                Name = "EggProducerSite_SaveAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_133,
                MethodBaseFactory = static ()
                    => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_SaveAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, binder: null, [typeof(global::Shared.Common.Entities.EggProducerSite)], modifiers: null)!,
                ArgumentStateConstructor = static ()
                    => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>(null!, 1, 1),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>, global::System.Guid>(static (ref global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite> state) => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target!.EggProducerSite_SaveAsync(state.Arguments!))),
            };
        }
        /// <summary>
        /// Lists the single parameter of EggProducerSite_SaveAsync; its Getter and Setter read and
        /// write the whole state.Arguments value, because the one-parameter state holds the entity
        /// unwrapped.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_133()
        {
            // A fresh array is returned on each call, and element order matches each shape's
            // Position value.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>, global::Shared.Common.Entities.EggProducerSite>
                {
                    // Position 0 must agree with GetParameters()[0] in ReflectionInfoFactory, and
                    // that factory uses ?. so a failed method lookup yields a null parameter info
                    // instead of an exception from GetParameters. The parameter is required and
                    // non-nullable, and HasDefaultValue is not set.
                    Position = 0,
                    Name = "eggGrader",
                    ParameterType = EggProducerSite,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    ReflectionInfoFactory = static ()
                        => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_SaveAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, binder: null, [typeof(global::Shared.Common.Entities.EggProducerSite)], modifiers: null)?.GetParameters()[0], DefaultValue = null, Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite> state) => state.Arguments!, Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite> state, global::Shared.Common.Entities.EggProducerSite value) => state.Arguments = value,
                },
            ];
        }

        /// <summary>
        /// Builds the shape of EggProducerSite_DeleteAsync; it differs from the SaveAsync shape
        /// only in the method name and the bool result type, and uses the same one-entity argument
        /// state.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_134_EggProducerSite_DeleteAsync()
        {
            // The invoker wraps the interface call's return value in a ValueTask<bool> without
            // awaiting it inside the lambda; the target is passed by ref and dereferenced with !,
            // so it must be set before invoking.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>, bool>
            {
                // ReturnType names the Boolean shape member, which has to agree with the bool type
                // argument used by both the method shape and the invoker.
                Name = "EggProducerSite_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_134,
                MethodBaseFactory = static ()
                    => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_DeleteAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, binder: null, [typeof(global::Shared.Common.Entities.EggProducerSite)], modifiers: null)!,
                ArgumentStateConstructor = static ()
                    => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>(null!, 1, 1),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>, bool>(static (ref global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite> state) => new global::System.Threading.Tasks.ValueTask<bool>(target!.EggProducerSite_DeleteAsync(state.Arguments!))),
            };
        }
        /// <summary>
        /// Parameter list for EggProducerSite_DeleteAsync, laid out like the SaveAsync list, but
        /// its reflection lookup targets the DeleteAsync method, so each list points at its own
        /// method name.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_134()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite>, global::Shared.Common.Entities.EggProducerSite>
                {
                    // Getter and Setter act on the whole state.Arguments, so setting this one
                    // parameter fills the entire argument state.
                    Position = 0,
                    Name = "eggGrader",
                    ParameterType = EggProducerSite,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    ReflectionInfoFactory = static ()
                        => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProducerSite_DeleteAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, binder: null, [typeof(global::Shared.Common.Entities.EggProducerSite)], modifiers: null)?.GetParameters()[0], DefaultValue = null, Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite> state) => state.Arguments!, Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.EggProducerSite> state, global::Shared.Common.Entities.EggProducerSite value) => state.Arguments = value,
                },
            ];
        }

        /// <summary>
        /// Builds the shape of EggProductionSystem_GetAllAsync, whose two parameters are packed
        /// into a (string[]?, bool) tuple; the invoker unpacks Item1 and Item2 in declaration
        /// order.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_135_EggProductionSystem_GetAllAsync()
        {
            // The state starts from default, so an untouched state holds includes = null and
            // includeDeleted = false, and (default, 2, 0) pairs the two parameters with none
            // marked IsRequired.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>>
            {
                // The lookup type list uses typeof(string[]) for the string[]? parameter because
                // nullable reference annotations do not exist as separate runtime types.
                Name = "EggProductionSystem_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_EggProductionSystem,
                ParametersFactory = __CreateMethodParameters_IApiHub_135,
                MethodBaseFactory = static ()
                    => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProductionSystem_GetAllAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, binder: null, [typeof(string[]), typeof(bool)], modifiers: null)!,
                ArgumentStateConstructor = static ()
                    => new global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>(default, 2, 0),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>>(static (ref global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)> state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>>(target!.EggProductionSystem_GetAllAsync(state.Arguments.Item1, state.Arguments.Item2))),
            };
        }
        /// <summary>
        /// Lists includes and includeDeleted; each Getter and Setter touches only its own tuple
        /// field, Item1 or Item2, so setting one parameter leaves the other field of the state as
        /// it was.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_135()
        {
            // Array order, Position, tuple item and GetParameters index all line up: element 0
            // uses Item1 and index 0, element 1 uses Item2 and index 1.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, string[]?>
                {
                    // includes is a nullable array, so IsNonNullable is left unset, and it carries
                    // a default of null, so IsRequired is left unset as well.
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    ReflectionInfoFactory = static ()
                        => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProductionSystem_GetAllAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, binder: null, [typeof(string[]), typeof(bool)], modifiers: null)?.GetParameters()[0], DefaultValue = null, Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)> state) => state.Arguments.Item1, Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)> state, string[]? value) => state.Arguments.Item1 = value,
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, bool>
                {
                    // includeDeleted is a bool and so marked non-nullable, yet it has
                    // HasDefaultValue set, so it is not marked IsRequired.
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    ReflectionInfoFactory = static ()
                        => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProductionSystem_GetAllAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, binder: null, [typeof(string[]), typeof(bool)], modifiers: null)?.GetParameters()[1], Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)> state) => state.Arguments.Item2, Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)> state, bool value) => state.Arguments.Item2 = value,
                },
            ];
        }

        /// <summary>
        /// Builds the shape of EggProductionSystem_GetUpdatedSinceAsync, whose three parameters
        /// live in a (DateTime, string[]?, bool) tuple: Item1 is dateTime, Item2 is includes and
        /// Item3 is includeDeleted.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_136_EggProductionSystem_GetUpdatedSinceAsync()
        {
            // A default state holds default(DateTime), null and false; only dateTime is marked
            // IsRequired, which matches the 1 in (default, 3, 1).
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[]?, bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>>
            {
                // The invoker passes Item1, Item2 and Item3 in that order, so reordering the
                // interface parameters has to be mirrored in the tuple, in the reflection type
                // list and in each parameter's Position and GetParameters index.
                Name = "EggProductionSystem_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_EggProductionSystem,
                ParametersFactory = __CreateMethodParameters_IApiHub_136,
                MethodBaseFactory = static ()
                    => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProductionSystem_GetUpdatedSinceAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, binder: null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], modifiers: null)!,
                ArgumentStateConstructor = static ()
                    => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[]?, bool)>(default, 3, 1),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[]?, bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>>(static (ref global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[]?, bool)> state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggProductionSystem>>(target!.EggProductionSystem_GetUpdatedSinceAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3))),
            };
        }
        /// <summary>
        /// Three parameter shapes for GetUpdatedSinceAsync: position 0 is required, while positions
        /// 1 and 2 carry defaults.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_136()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[]?, bool)>, global::System.DateTime>
                {
                    // dateTime is a value type with no default, hence IsRequired and
                    // IsNonNullable; its Getter and Setter use Item1, and ReflectionInfoFactory
                    // uses index 0.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    ReflectionInfoFactory = static ()
                        => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProductionSystem_GetUpdatedSinceAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, binder: null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], modifiers: null)?.GetParameters()[0], Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[]?, bool)> state) => state.Arguments.Item1, Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[]?, bool)> state, global::System.DateTime value) => state.Arguments.Item1 = value,
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[]?, bool)>, string[]?>
                {
                    // includes sits at Position 1 here, so it reads Item2 and GetParameters()[1],
                    // unlike Position 0 and Item1 in the GetAllAsync list.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    ReflectionInfoFactory = static ()
                        => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProductionSystem_GetUpdatedSinceAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, binder: null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], modifiers: null)?.GetParameters()[1], DefaultValue = null, Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[]?, bool)> state) => state.Arguments.Item2, Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[]?, bool)> state, string[]? value) => state.Arguments.Item2 = value,
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[]?, bool)>, bool>
                {
                    // includeDeleted is the last tuple field, Item3, and the last reflected
                    // parameter, GetParameters()[2].
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    ReflectionInfoFactory = static ()
                        => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggProductionSystem_GetUpdatedSinceAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, binder: null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], modifiers: null)?.GetParameters()[2], Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[]?, bool)> state) => state.Arguments.Item3, Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[]?, bool)> state, bool value) => state.Arguments.Item3 = value,
                },
            ];
        }

        /// <summary>
        /// Builds the shape of EggSize_FindByIdAsync, which takes a Guid id and an optional
        /// includes array and yields one EggSize; the state tuple is (Guid, string[]?), so a
        /// default state holds Guid.Empty and null.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_137_EggSize_FindByIdAsync()
        {
            // (default, 2, 1) pairs two parameters with one marked IsRequired, the id.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)>, global::Shared.Common.Entities.EggSize>
            {
                // The reflection lookup list [Guid, string[]] follows declaration order; it is
                // repeated in both parameter shapes and has to change together with them.
                Name = "EggSize_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = EggSize,
                ParametersFactory = __CreateMethodParameters_IApiHub_137,
                MethodBaseFactory = static ()
                    => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_FindByIdAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, binder: null, [typeof(global::System.Guid), typeof(string[])], modifiers: null)!,
                ArgumentStateConstructor = static ()
                    => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)>(default, 2, 1),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)>, global::Shared.Common.Entities.EggSize>(static (ref global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)> state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.EggSize>(target!.EggSize_FindByIdAsync(state.Arguments.Item1, state.Arguments.Item2))),
            };
        }
        /// <summary>
        /// Parameter list for EggSize_FindByIdAsync: id at Position 0 maps to Item1, and includes
        /// at Position 1 maps to Item2.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_137()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)>, global::System.Guid>
                {
                    // id is a Guid with no default, so it is marked required and non-nullable; if
                    // no Setter runs, the invoker passes the Guid.Empty held by the default state.
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    ReflectionInfoFactory = static ()
                        => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_FindByIdAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, binder: null, [typeof(global::System.Guid), typeof(string[])], modifiers: null)?.GetParameters()[0], Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)> state) => state.Arguments.Item1, Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)> state, global::System.Guid value) => state.Arguments.Item1 = value,
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)>, string[]?>
                {
                    // includes has HasDefaultValue with DefaultValue = null, and it stays null in
                    // the state unless its Setter runs.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    ReflectionInfoFactory = static ()
                        => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_FindByIdAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, binder: null, [typeof(global::System.Guid), typeof(string[])], modifiers: null)?.GetParameters()[1], DefaultValue = null, Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)> state) => state.Arguments.Item2, Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[]?)> state, string[]? value) => state.Arguments.Item2 = value,
                },
            ];
        }

        /// <summary>
        /// Builds the shape of EggSize_GetAllAsync, laid out like EggProductionSystem_GetAllAsync
        /// with the same (string[]?, bool) state but returning a List&lt;EggSize&gt;; its
        /// parameters come from __CreateMethodParameters_IApiHub_138 through ParametersFactory.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_138_EggSize_GetAllAsync()
        {
            // The shape's third type argument, ReturnType and the invoker's ValueTask all name
            // List<EggSize>, so changing the interface's return type requires changing all three
            // together.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggSize>>
            {
                // The reflection lookup and the invoker both name EggSize_GetAllAsync, and the
                // type list [string[], bool] must match the interface declaration for
                // MethodBaseFactory to find the method.
                Name = "EggSize_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_EggSize,
                ParametersFactory = __CreateMethodParameters_IApiHub_138,
                MethodBaseFactory = static ()
                    => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("EggSize_GetAllAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static, binder: null, [typeof(string[]), typeof(bool)], modifiers: null)!,
                ArgumentStateConstructor = static ()
                    => new global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>(default, 2, 0),
                MethodInvoker = new global::PolyType.Abstractions.MethodInvoker<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggSize>>(static (ref global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]?, bool)> state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.EggSize>>(target!.EggSize_GetAllAsync(state.Arguments.Item1, state.Arguments.Item2))),
            };
        }
    }
}
#pragma warning restore CS1591 // missing XML comment for publicly visible type or member
#pragma warning restore IDE0055 // Fix formatting
