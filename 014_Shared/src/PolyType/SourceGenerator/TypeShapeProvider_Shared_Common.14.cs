/*
 * Describes five asynchronous IApiHub methods as PolyType method shapes, so a caller can list
 * their parameters, fill in arguments and call them through delegates rather than through
 * reflection. Each method has two private factories: one builds the method shape, and the one with
 * the matching numeric suffix builds its parameter shapes, linked through ParametersFactory.
 * Arguments live in a SmallArgumentState. For the two navigation methods it holds a three-field
 * tuple, and for the add, update and delete methods it holds the Customer itself. Parameter
 * setters write into that state by ref, and MethodInvoker reads the same fields back and forwards
 * them to the IApiHub instance. Reflection appears only in the MethodBaseFactory and
 * ReflectionInfoFactory delegates, which look up the MethodInfo or ParameterInfo when they are
 * invoked.
 */
#nullable enable
namespace PolyType.SourceGenerator
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the shape for Customer_GetNextAsync, whose arguments are a Guid, an optional list
        /// of order criteria and an optional string array, and whose recorded result type is
        /// Customer, with IsAsync set.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_37_Customer_GetNextAsync()
        {
            // The type arguments are the declaring interface, the argument state over the
            // (CurrentId, OrderCriteria, Includes) tuple, and the result type. The state type must
            // be exactly the one used in __CreateMethodParameters_IApiHub_37, because those
            // getters and setters work on the same state that MethodInvoker reads.
            // ArgumentStateConstructor starts every tuple field at its default, and MethodInvoker
            // passes the fields positionally to obj.Customer_GetNextAsync.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? OrderCriteria, string[]? Includes)>, global::Shared.Common.Entities.Customer>()
            {
                // The method name also appears as a separate literal in MethodBaseFactory and in
                // every ReflectionInfoFactory. Renaming the interface method means updating each
                // copy, otherwise GetMethod finds no match and returns null.
                Name = "Customer_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Customer,
                ParametersFactory = __CreateMethodParameters_IApiHub_37,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Customer_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? OrderCriteria, string[]? Includes)>((default, default, default), 3, 1ul),
                MethodInvoker = static (ref obj, ref args) => obj.Customer_GetNextAsync(args.Arguments.CurrentId, args.Arguments.OrderCriteria, args.Arguments.Includes),
            };
        }

        /// <summary>
        /// Builds the three parameter shapes for Customer_GetNextAsync in declaration order. For
        /// each entry, Position, the index passed to GetParameters() and the tuple field it reads
        /// must line up, or the reflection info and the stored value would describe different
        /// parameters.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_37()
        {
            // A new array is built on each call; the method shape receives this factory as a
            // delegate instead of a finished array.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? OrderCriteria, string[]? Includes)>, global::System.Guid>()
                {
                    // currentId is a Guid, so it is marked required and non-nullable and has no
                    // default value. Until the setter writes it, the CurrentId field keeps the
                    // default Guid placed there by ArgumentStateConstructor.
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.CurrentId,
                    Setter = static (ref state, value) => state.Arguments.CurrentId = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Customer_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? OrderCriteria, string[]? Includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>?>()
                {
                    // orderCriteria is a nullable list declared with a default value. DefaultValue
                    // = default is null for this reference type, and the parameter is not marked
                    // required. The getter and setter take the state by ref, so a value set here
                    // is the one MethodInvoker passes as the second argument.
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Arguments.OrderCriteria,
                    Setter = static (ref state, value) => state.Arguments.OrderCriteria = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Customer_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? OrderCriteria, string[]? Includes)>, string[]?>()
                {
                    // includes follows the same pattern as orderCriteria: it is optional with a
                    // null default, stored in the Includes tuple field, and read back by the
                    // invoker as the third argument.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Arguments.Includes,
                    Setter = static (ref state, value) => state.Arguments.Includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Customer_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Builds the shape for Customer_GetPreviousAsync, which matches the GetNext shape in
        /// everything but the method name. The two are independent copies, so a change to one
        /// signature is not carried over to the other.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_38_Customer_GetPreviousAsync()
        {
            // Uses the same tuple-based state type as the GetNext shape, but this shape's own
            // ArgumentStateConstructor creates a fresh state each time it is called, so the two
            // methods never share argument storage.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? OrderCriteria, string[]? Includes)>, global::Shared.Common.Entities.Customer>()
            {
                // This literal and the ones in the reflection lookups must all match the interface
                // member. The lookups also require the exact parameter types Guid,
                // List<SerializableOrderCriterion> and string[].
                Name = "Customer_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Customer,
                ParametersFactory = __CreateMethodParameters_IApiHub_38,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Customer_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? OrderCriteria, string[]? Includes)>((default, default, default), 3, 1ul),
                MethodInvoker = static (ref obj, ref args) => obj.Customer_GetPreviousAsync(args.Arguments.CurrentId, args.Arguments.OrderCriteria, args.Arguments.Includes),
            };
        }

        /// <summary>
        /// Parameter shapes for Customer_GetPreviousAsync, paired with the method shape by the
        /// numeric suffix 38. The order and indexing rules are the same as for the GetNext
        /// parameters.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_38()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? OrderCriteria, string[]? Includes)>, global::System.Guid>()
                {
                    // Required, non-nullable Guid at position 0, read and written through the
                    // CurrentId tuple field and passed first by MethodInvoker.
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.CurrentId,
                    Setter = static (ref state, value) => state.Arguments.CurrentId = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Customer_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? OrderCriteria, string[]? Includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>?>()
                {
                    // Optional nullable list at position 1 with a null default.
                    // ReflectionInfoFactory returns null when GetMethod finds no match, because of
                    // the ?. before GetParameters().
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Arguments.OrderCriteria,
                    Setter = static (ref state, value) => state.Arguments.OrderCriteria = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Customer_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? OrderCriteria, string[]? Includes)>, string[]?>()
                {
                    // Optional string array at position 2 with a null default, stored in the
                    // Includes field and passed last to Customer_GetPreviousAsync.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Arguments.Includes,
                    Setter = static (ref state, value) => state.Arguments.Includes = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Customer_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])}, null)?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Builds the shape for Customer_AddAsync, which takes one Customer and records Guid as its
        /// result type. With a single parameter, the argument state wraps the Customer directly
        /// instead of a tuple, and MethodInvoker passes args.Arguments as is.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_39_Customer_AddAsync()
        {
            // The state type SmallArgumentState<Customer> is also used by the update and delete
            // shapes. ArgumentStateConstructor seeds it with default!, so it holds null until the
            // parameter setter runs.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.Customer>, global::System.Guid>()
            {
                // The reflection lookup matches on this name plus a single Customer parameter
                // type; an overload with other parameter types would not be selected.
                Name = "Customer_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_39,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Customer_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Customer)}, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.Customer>(default!, 1, 1ul),
                MethodInvoker = static (ref obj, ref args) => obj.Customer_AddAsync(args.Arguments),
            };
        }

        /// <summary>
        /// Builds the single parameter shape for Customer_AddAsync. Its getter and setter read and
        /// write the whole state value, not a tuple field.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_39()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.Customer>, global::Shared.Common.Entities.Customer>()
                {
                    // customer is required and non-nullable, yet the state starts as null. The !
                    // in the setter only silences the nullable warning and performs no runtime
                    // check, so a null value written here reaches Customer_AddAsync unchanged.
                    Position = 0,
                    Name = "customer",
                    ParameterType = Customer,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Customer_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Customer)}, null)?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Builds the shape for Customer_UpdateAsync. It has the same argument state, parameter
        /// layout and Guid result type as the add shape and differs only in the method name used
        /// for the lookup and the call.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_40_Customer_UpdateAsync()
        {
            // The result type argument is Guid, matching ReturnType below. Changing one without
            // the other would describe the method inconsistently.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.Customer>, global::System.Guid>()
            {
                // Used as the shape's name and repeated in MethodBaseFactory and in the
                // parameter's ReflectionInfoFactory.
                Name = "Customer_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_40,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Customer_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Customer)}, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.Customer>(default!, 1, 1ul),
                MethodInvoker = static (ref obj, ref args) => obj.Customer_UpdateAsync(args.Arguments),
            };
        }

        /// <summary>
        /// Parameter shape for Customer_UpdateAsync, paired by the suffix 40. It uses the same
        /// layout as the add method's parameter.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_40()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.Customer>, global::Shared.Common.Entities.Customer>()
                {
                    // Single required Customer at position 0. The setter replaces the whole state
                    // value, and MethodInvoker forwards it to Customer_UpdateAsync.
                    Position = 0,
                    Name = "customer",
                    ParameterType = Customer,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Customer_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Customer)}, null)?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Builds the shape for Customer_DeleteAsync, which takes one Customer and records a bool
        /// result type, described by the Boolean shape.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_41_Customer_DeleteAsync()
        {
            // The third type argument is bool, unlike the Guid used by the add and update shapes,
            // even though the argument state type is identical.
            return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.Customer>, bool>()
            {
                // The name must match the interface member; GetMethod here also requires exactly
                // one parameter of type Customer.
                Name = "Customer_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_41,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Customer_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Customer)}, null),
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.Customer>(default!, 1, 1ul),
                MethodInvoker = static (ref obj, ref args) => obj.Customer_DeleteAsync(args.Arguments),
            };
        }

        /// <summary>
        /// Parameter shape for Customer_DeleteAsync, paired by the suffix 41. The argument state
        /// starts with a null Customer until this setter writes it.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_41()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.Customer>, global::Shared.Common.Entities.Customer>()
                {
                    // Required, non-nullable Customer at position 0. GetParameters()[0] matches
                    // Position 0, and the getter returns the whole state value that MethodInvoker
                    // passes to Customer_DeleteAsync.
                    Position = 0,
                    Name = "customer",
                    ParameterType = Customer,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Customer_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Shared.Common.Entities.Customer)}, null)?.GetParameters()[0],
                },
            };
        }
    }
}
