/*
 * Describes several asynchronous IApiHub user and vehicle methods as PolyType method and parameter
 * shapes inside a partial SourceGenTypeShapeProvider. Each method shape names a parameter factory,
 * and both are bound to the same SmallArgumentState type, which holds one argument directly or
 * several as a value tuple. A caller builds an empty state through ArgumentStateConstructor, fills
 * it by position through the parameter shapes' Setter delegates, then passes it to MethodInvoker,
 * which unpacks it and calls the interface method on the target. Reflection objects are looked up
 * by name and exact parameter types only when the ReflectionInfoFactory or MethodBaseFactory
 * delegates run.
 */
namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Numerics;
    using System.Reflection;
    using System.Runtime.Versioning;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new array of three parameter shapes for User_GetPreviousAsync on every call.
        /// All three share SmallArgumentState over a (Guid, List, String[]) tuple, so each shape's
        /// Getter and Setter must use the tuple item that matches its Position. A signature change
        /// means updating the tuple type in all three shapes, the type array in each reflection
        /// lookup and the item accessors together, or the generic arguments stop lining up.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_404() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>?, global::System.String[]?)>, global::System.Guid>
            {
                // Position 0 maps to tuple Item1 and is the only parameter here marked IsRequired
                // and IsNonNullable, since it declares no default and a Guid is a value type. The
                // lookup searches public and non-public, instance and static members and picks the
                // overload by exact type list; typeof cannot carry nullable reference annotations,
                // so plain List and String[] are used. If no method matches, the ?. chain yields
                // null instead of indexing into GetParameters.
                Position = 0,
                Name = "currentId",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Value.Item1,
                Setter = static (ref state, value) => state.Value.Item1 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetPreviousAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
                        {
                            typeof(global::System.Guid),
                            typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                            typeof(global::System.String[]),
                        }, null)?.GetParameters()[0],
            },

            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>?, global::System.String[]?)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>?>
            {
                // Position 1 maps to Item2. The list is nullable, so IsNonNullable is left unset,
                // and HasDefaultValue with a null DefaultValue marks the argument as optional.
                // GetParameters()[1] must stay in step with Position.
                Position = 1,
                Name = "orderCriteria",
                ParameterType = List_SerializableOrderCriterion,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                Getter = static (ref state) => state.Value.Item2,
                Setter = static (ref state, value) => state.Value.Item2 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetPreviousAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
                        {
                            typeof(global::System.Guid),
                            typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                            typeof(global::System.String[]),
                        }, null)?.GetParameters()[1],
            },

            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>?, global::System.String[]?)>, global::System.String[]?>
            {
                // Position 2 maps to Item3 and follows the same optional, nullable pattern as
                // orderCriteria: a null String[] default, no IsNonNullable flag, and the third
                // element of the reflected parameter array.
                Position = 2,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.String[]),
                Getter = static (ref state) => state.Value.Item3,
                Setter = static (ref state, value) => state.Value.Item3 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_GetPreviousAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
                        {
                            typeof(global::System.Guid),
                            typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                            typeof(global::System.String[]),
                        }, null)?.GetParameters()[2],
            },
        };

        /// <summary>
        /// Method shape for User_AddAsync, with IApiHub as target type and Guid as the awaited
        /// result. With a single parameter the argument state holds the User itself rather than a
        /// tuple, so this shape and the parameter shape from __CreateMethodParameters_IApiHub_405
        /// both read and write state.Value directly.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_405_User_AddAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.User>, global::System.Guid>
        {
            // The state starts with a default User, a count of 1 and a mask of 1ul; that mask has
            // only bit 0 set, matching the single parameter at Position 0 being marked IsRequired.
            // MethodInvoker applies the null-forgiving operator to target, so a null target
            // reaches the interface call, and it wraps whatever User_AddAsync returns in a
            // ValueTask<Guid>. ParametersFactory is a method group, so the parameter array is
            // built only when that delegate is invoked.
            Name = "User_AddAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Guid,
            ParametersFactory = __CreateMethodParameters_IApiHub_405,
            MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_AddAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
            {
                typeof(global::Shared.Common.Entities.User),
            }, null),
            ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.User>(default!, 1, 1ul),
            MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target!.User_AddAsync(state.Value)),
        };

        /// <summary>
        /// Returns a new one-element array on every call. The Getter and Setter work on state.Value
        /// as a whole, not on a tuple item, which holds only while the state type stays
        /// SmallArgumentState&lt;User&gt;.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_405() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.User>, global::Shared.Common.Entities.User>
            {
                // The reflection lookup uses the same name and one-element type array as the
                // method shape's MethodBaseFactory, so both resolve the same overload. The
                // parameter is marked IsRequired and IsNonNullable, and HasDefaultValue is not
                // set.
                Position = 0,
                Name = "customer",
                ParameterType = User,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Value,
                Setter = static (ref state, value) => state.Value = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_AddAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
                        {
                            typeof(global::Shared.Common.Entities.User),
                        }, null)?.GetParameters()[0],
                DefaultValue = default(global::Shared.Common.Entities.User),
            },
        };

        /// <summary>
        /// User_UpdateAsync has the same layout as User_AddAsync: a SmallArgumentState&lt;User&gt;
        /// passed straight through as the only argument, a Guid result, and parameters from
        /// __CreateMethodParameters_IApiHub_406. Only the method name differs, in Name, the
        /// reflection lookup and the invoker call, so a rename must touch all three.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_406_User_UpdateAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.User>, global::System.Guid>
        {
            // The state mask 1ul again sets bit 0 for the one required parameter, and
            // MethodInvoker wraps the interface's return in a ValueTask<Guid>.
            Name = "User_UpdateAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Guid,
            ParametersFactory = __CreateMethodParameters_IApiHub_406,
            MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_UpdateAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
            {
                typeof(global::Shared.Common.Entities.User),
            }, null),
            ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.User>(default!, 1, 1ul),
            MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target!.User_UpdateAsync(state.Value)),
        };

        /// <summary>
        /// Parameter list for User_UpdateAsync, rebuilt on each call. It mirrors the list for
        /// User_AddAsync, including the parameter name customer, and differs only in the method
        /// name used for the reflection lookup.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_406() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.User>, global::Shared.Common.Entities.User>
            {
                // Position 0 reads and writes state.Value whole; GetParameters()[0] picks the same
                // parameter from the reflected User_UpdateAsync overload that takes a single User.
                Position = 0,
                Name = "customer",
                ParameterType = User,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Value,
                Setter = static (ref state, value) => state.Value = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_UpdateAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
                        {
                            typeof(global::Shared.Common.Entities.User),
                        }, null)?.GetParameters()[0],
                DefaultValue = default(global::Shared.Common.Entities.User),
            },
        };

        /// <summary>
        /// User_DeleteAsync shares the one-User argument state with the add and update shapes but
        /// declares Boolean as its result, so the third generic argument, ReturnType and the
        /// ValueTask built by the invoker all use Boolean.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_407_User_DeleteAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.User>, global::System.Boolean>
        {
            // If no User_DeleteAsync taking exactly one User is found, MethodBaseFactory returns
            // null rather than throwing, since GetMethod with an explicit type array returns null
            // when nothing matches.
            Name = "User_DeleteAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Boolean,
            ParametersFactory = __CreateMethodParameters_IApiHub_407,
            MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_DeleteAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
            {
                typeof(global::Shared.Common.Entities.User),
            }, null),
            ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.User>(default!, 1, 1ul),
            MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Boolean>(target!.User_DeleteAsync(state.Value)),
        };

        /// <summary>
        /// Single parameter shape for User_DeleteAsync, built fresh on each call.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_407() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.User>, global::Shared.Common.Entities.User>
            {
                // Same required, non-nullable User parameter at Position 0 as the other two User
                // methods; only the name in the reflection lookup changes.
                Position = 0,
                Name = "customer",
                ParameterType = User,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Value,
                Setter = static (ref state, value) => state.Value = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("User_DeleteAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
                        {
                            typeof(global::Shared.Common.Entities.User),
                        }, null)?.GetParameters()[0],
                DefaultValue = default(global::Shared.Common.Entities.User),
            },
        };

        /// <summary>
        /// Vehicle_GetAllAsync takes two arguments, so its state wraps a (String[]?, Boolean) tuple
        /// and the awaited result is a List&lt;Vehicle&gt;. The invoker passes Item1 then Item2,
        /// which must match parameter positions 0 and 1.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_408_Vehicle_GetAllAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[]?, global::System.Boolean)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle>>
        {
            // ArgumentStateConstructor seeds the tuple with (null, false), a count of 2 and a mask
            // of 0ul. No bit is set because neither parameter is marked IsRequired; both declare
            // HasDefaultValue. Because of the seed, an argument never written through its Setter
            // is still null or false when the invoker reads the tuple.
            Name = "Vehicle_GetAllAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_Vehicle,
            ParametersFactory = __CreateMethodParameters_IApiHub_408,
            MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetAllAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
            {
                typeof(global::System.String[]),
                typeof(global::System.Boolean),
            }, null),
            ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[]?, global::System.Boolean)>((null, false), 2, 0ul),
            MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle>>(target!.Vehicle_GetAllAsync(state.Value.Item1, state.Value.Item2)),
        };

        /// <summary>
        /// Two parameter shapes for Vehicle_GetAllAsync over the same tuple state: Position 0 uses
        /// Item1 and Position 1 uses Item2.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_408() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[]?, global::System.Boolean)>, global::System.String[]?>
            {
                // The includes array is nullable, so only HasDefaultValue and a null DefaultValue
                // are set; the lookup repeats the full (String[], Boolean) signature so that
                // exactly this overload is found.
                Position = 0,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.String[]),
                Getter = static (ref state) => state.Value.Item1,
                Setter = static (ref state, value) => state.Value.Item1 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetAllAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
                        {
                            typeof(global::System.String[]),
                            typeof(global::System.Boolean),
                        }, null)?.GetParameters()[0],
            },

            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[]?, global::System.Boolean)>, global::System.Boolean>
            {
                // includeDeleted is a Boolean, so it is marked IsNonNullable. HasDefaultValue is
                // set with no DefaultValue here; when the argument is omitted, the invoker sees
                // the false placed in the tuple by ArgumentStateConstructor.
                Position = 1,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static (ref state) => state.Value.Item2,
                Setter = static (ref state, value) => state.Value.Item2 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetAllAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
                        {
                            typeof(global::System.String[]),
                            typeof(global::System.Boolean),
                        }, null)?.GetParameters()[1],
            },
        };

        /// <summary>
        /// Vehicle_GetUpdatedSinceAsync has three arguments in a (DateTime, String[]?, Boolean)
        /// tuple and returns a List&lt;Vehicle&gt;, like Vehicle_GetAllAsync but with a leading
        /// DateTime. The invoker passes Item1, Item2 and Item3 in that order.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_409_Vehicle_GetUpdatedSinceAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[]?, global::System.Boolean)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle>>
        {
            // The state starts as (default, null, false) with a count of 3 and mask 1ul. In bits
            // 1ul is 001: bit 0 is set for dateTime, the one parameter marked IsRequired, while
            // bits 1 and 2 stay clear for includes and includeDeleted, which both declare
            // defaults.
            Name = "Vehicle_GetUpdatedSinceAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_Vehicle,
            ParametersFactory = __CreateMethodParameters_IApiHub_409,
            MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetUpdatedSinceAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
            {
                typeof(global::System.DateTime),
                typeof(global::System.String[]),
                typeof(global::System.Boolean),
            }, null),
            ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[]?, global::System.Boolean)>((default, null, false), 3, 1ul),
            MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Shared.Common.Entities.Vehicle>>(target!.Vehicle_GetUpdatedSinceAsync(state.Value.Item1, state.Value.Item2, state.Value.Item3)),
        };

        /// <summary>
        /// Three parameter shapes for Vehicle_GetUpdatedSinceAsync; each reflection lookup repeats
        /// the full three-type signature and indexes GetParameters by its own Position.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_409() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[]?, global::System.Boolean)>, global::System.DateTime>
            {
                // dateTime at Position 0 maps to Item1; it declares no default and is a value
                // type, so it is marked IsRequired and IsNonNullable. Until its Setter runs, the
                // state holds default(DateTime) from the constructor seed.
                Position = 0,
                Name = "dateTime",
                ParameterType = DateTime,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Value.Item1,
                Setter = static (ref state, value) => state.Value.Item1 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetUpdatedSinceAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
                        {
                            typeof(global::System.DateTime),
                            typeof(global::System.String[]),
                            typeof(global::System.Boolean),
                        }, null)?.GetParameters()[0],
            },

            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[]?, global::System.Boolean)>, global::System.String[]?>
            {
                // includes at Position 1 maps to Item2 and, as in Vehicle_GetAllAsync, is optional
                // with a null default.
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.String[]),
                Getter = static (ref state) => state.Value.Item2,
                Setter = static (ref state, value) => state.Value.Item2 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetUpdatedSinceAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
                        {
                            typeof(global::System.DateTime),
                            typeof(global::System.String[]),
                            typeof(global::System.Boolean),
                        }, null)?.GetParameters()[1],
            },

            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[]?, global::System.Boolean)>, global::System.Boolean>
            {
                // includeDeleted at Position 2 maps to Item3; like its counterpart in
                // Vehicle_GetAllAsync it is non-nullable, declares HasDefaultValue without a
                // DefaultValue, and falls back to the false seeded by ArgumentStateConstructor.
                Position = 2,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = static (ref state) => state.Value.Item3,
                Setter = static (ref state, value) => state.Value.Item3 = value,
                ReflectionInfoFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Vehicle_GetUpdatedSinceAsync", ((global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static) | global::System.Reflection.BindingFlags.Public) | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
                        {
                            typeof(global::System.DateTime),
                            typeof(global::System.String[]),
                            typeof(global::System.Boolean),
                        }, null)?.GetParameters()[2],
            },
        };
    }
}
