/*
 * Describes several IApiHub methods as PolyType method shapes, so a caller can find a method, fill
 * in its arguments and invoke it without knowing its signature in advance. Each method-shape
 * factory supplies a name, a declaring type, a result type, a reflection lookup, an argument-state
 * constructor and a static invoker. Each one also points to a parameters factory, whose entries
 * read and write one slot of that same argument state. The pieces are used in order: the argument
 * state is constructed, parameter setters fill its slots, and the invoker gets the state by ref
 * and calls the target method with the slots in position order. Reflection objects are looked up
 * only when their factory lambdas run.
 */
namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::Shared.Common.Common;
    using global::Shared.Common.Entities;
    using global::Shared.Common.Interfaces;
    using System;
    using System.Reflection;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    #pragma warning disable 1591 // Disable warning for missing XML comments

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Parameter shapes for Supplier_GetNextAsync over an argument state whose tuple is (Guid,
        /// List of SerializableOrderCriterion, string[]). The entry at position p reads and writes
        /// tuple item p+1, and its ReflectionInfoFactory takes GetParameters()[p]. If the signature
        /// changes, Position, the Getter/Setter item and that index must change together, or a
        /// value will go to the wrong slot.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_333() => [
            new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Guid>
            {
                // currentId is the only parameter in this method marked IsRequired and
                // IsNonNullable, and it has no default. Getter and Setter take the state by ref,
                // so a Setter call updates the caller's argument state rather than a copy of the
                // struct.
                Position = 0,
                Name = "currentId",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Item1,
                Setter = static (ref state, value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetNextAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
            {
                // orderCriteria reports a null default through HasDefaultValue, so a caller may
                // skip it. The cast gives the null constant the list type that DefaultValue needs.
                // The lookup here uses the exact three-type array, so only the overload with this
                // signature is found, and the null-conditional makes the result null rather than
                // throwing if no method matches.
                Position = 1,
                Name = "orderCriteria",
                ParameterType = List_SerializableOrderCriterion,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = (global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>)null,
                Getter = static (ref state) => state.Arguments.Item2,
                Setter = static (ref state, value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetNextAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, string[]>
            {
                // includes follows the same pattern as orderCriteria, with a null string[] default
                // and tuple item 3, which matches index 2 in the reflected parameter list.
                Position = 2,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = (string[])null,
                Getter = static (ref state) => state.Arguments.Item3,
                Setter = static (ref state, value) => state.Arguments.Item3 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetNextAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[2],
            },
        ];

        /// <summary>
        /// Shape for Supplier_GetPreviousAsync, using the same three-slot argument layout as
        /// Supplier_GetNextAsync and Supplier as the result type argument. ArgumentStateConstructor
        /// starts every slot at its default and passes 3, which equals the number of parameter
        /// shapes in __CreateMethodParameters_IApiHub_334.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_334_Supplier_GetPreviousAsync() => new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::Shared.Common.Entities.Supplier>
        {
            // MethodBaseFactory searches by this Name across instance, static, public and
            // non-public members and requires the exact (Guid, List, string[]) parameter types, so
            // renaming the method or changing its parameters must be mirrored here and in every
            // ReflectionInfoFactory. MethodInvoker is a static lambda that unpacks Item1 to Item3
            // in order and returns the call's result directly.
            Name = "Supplier_GetPreviousAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Supplier,
            ParametersFactory = __CreateMethodParameters_IApiHub_334,
            MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null),
            ArgumentStateConstructor = () => new((default, default, default), 3, 1UL),
            MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])> args) => target.Supplier_GetPreviousAsync(args.Arguments.Item1, args.Arguments.Item2, args.Arguments.Item3),
        };

        /// <summary>
        /// Parameter shapes for Supplier_GetPreviousAsync. They match the Supplier_GetNextAsync set
        /// entry for entry, and differ only in the method name passed to each reflection lookup.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_334() => [
            new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Guid>
            {
                // currentId sits in tuple item 1 and at reflected index 0. It is required, so a
                // caller has to set it before invoking.
                Position = 0,
                Name = "currentId",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Item1,
                Setter = static (ref state, value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
            {
                // orderCriteria is optional with a null default. This matches the state built by
                // ArgumentStateConstructor, where the slot already starts as null.
                Position = 1,
                Name = "orderCriteria",
                ParameterType = List_SerializableOrderCriterion,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = (global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>)null,
                Getter = static (ref state) => state.Arguments.Item2,
                Setter = static (ref state, value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, string[]>
            {
                // includes is the last slot, item 3 at index 2, and is optional with a null
                // default in the same way as orderCriteria.
                Position = 2,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = (string[])null,
                Getter = static (ref state) => state.Arguments.Item3,
                Setter = static (ref state, value) => state.Arguments.Item3 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_GetPreviousAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[2],
            },
        ];

        /// <summary>
        /// Shape for Supplier_SaveAsync. With a single parameter, the argument state holds the
        /// Supplier itself instead of a tuple. The parentheses in new((default), 1, 1UL) only group
        /// the expression, so the slot starts as null and the count is 1. The result type argument
        /// is Guid.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_335_Supplier_SaveAsync() => new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.Supplier>, global::System.Guid>
        {
            // MethodInvoker passes args.Arguments straight through, because there is no tuple to
            // unpack. The lookup matches the single Supplier parameter type.
            Name = "Supplier_SaveAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Guid,
            ParametersFactory = __CreateMethodParameters_IApiHub_335,
            MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_SaveAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.Supplier)], null),
            ArgumentStateConstructor = () => new((default), 1, 1UL),
            MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<global::Shared.Common.Entities.Supplier> args) => target.Supplier_SaveAsync(args.Arguments),
        };

        /// <summary>
        /// Parameter list for Supplier_SaveAsync, with one entry whose Getter and Setter work on
        /// the whole argument state value.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_335() => [
            new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.Supplier>, global::Shared.Common.Entities.Supplier>
            {
                // supplier is required and non-nullable. HasDefaultValue is not set, so the null
                // DefaultValue is not reported as a usable default, and the caller must supply a
                // value through the Setter.
                Position = 0,
                Name = "supplier",
                ParameterType = Supplier,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = (global::Shared.Common.Entities.Supplier)null,
                Getter = static (ref state) => state.Arguments,
                Setter = static (ref state, value) => state.Arguments = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_SaveAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.Supplier)], null)?.GetParameters()[0],
            },
        ];

        /// <summary>
        /// Shape for Supplier_DeleteAsync, with the same single-Supplier argument layout as
        /// Supplier_SaveAsync but a bool result type argument. ReturnType refers to the provider's
        /// Boolean shape.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_336_Supplier_DeleteAsync() => new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.Supplier>, bool>
        {
            // The reflection lookup and the invoker both use this exact name with one Supplier
            // parameter. IsAsync marks the call as asynchronous, while ReturnType names the result
            // type.
            Name = "Supplier_DeleteAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Boolean,
            ParametersFactory = __CreateMethodParameters_IApiHub_336,
            MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_DeleteAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.Supplier)], null),
            ArgumentStateConstructor = () => new((default), 1, 1UL),
            MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<global::Shared.Common.Entities.Supplier> args) => target.Supplier_DeleteAsync(args.Arguments),
        };

        /// <summary>
        /// Parameter list for Supplier_DeleteAsync, with the same layout as the Supplier_SaveAsync
        /// list except for the method name in the lookup.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_336() => [
            new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.Supplier>, global::Shared.Common.Entities.Supplier>
            {
                // supplier is required and has no advertised default. Its Getter and Setter read
                // and replace the single value held in the state.
                Position = 0,
                Name = "supplier",
                ParameterType = Supplier,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = (global::Shared.Common.Entities.Supplier)null,
                Getter = static (ref state) => state.Arguments,
                Setter = static (ref state, value) => state.Arguments = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_DeleteAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::Shared.Common.Entities.Supplier)], null)?.GetParameters()[0],
            },
        ];

        /// <summary>
        /// Shape for Supplier_SaveManyAsync. The argument state holds a List of Supplier directly,
        /// and the result type argument is SaveManyResult.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_337_Supplier_SaveManyAsync() => new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Supplier>>, global::Shared.Common.Interfaces.SaveManyResult>
        {
            // MethodBaseFactory requires List of Supplier as the only parameter type, so a method
            // that takes a different collection type would not be found and the factory would
            // return null.
            Name = "Supplier_SaveManyAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = SaveManyResult,
            ParametersFactory = __CreateMethodParameters_IApiHub_337,
            MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_SaveManyAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Supplier>)], null),
            ArgumentStateConstructor = () => new((default), 1, 1UL),
            MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Supplier>> args) => target.Supplier_SaveManyAsync(args.Arguments),
        };

        /// <summary>
        /// Parameter list for Supplier_SaveManyAsync, with one entry over the list slot.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_337() => [
            new SourceGenParameterShape<SmallArgumentState<global::System.Collections.Generic.List<global::Shared.Common.Entities.Supplier>>, global::System.Collections.Generic.List<global::Shared.Common.Entities.Supplier>>
            {
                // suppliers is required and non-nullable, and its ParameterType is the provider's
                // List_Supplier shape. The Setter replaces the whole list reference in the state;
                // it does not add to an existing list.
                Position = 0,
                Name = "suppliers",
                ParameterType = List_Supplier,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = (global::System.Collections.Generic.List<global::Shared.Common.Entities.Supplier>)null,
                Getter = static (ref state) => state.Arguments,
                Setter = static (ref state, value) => state.Arguments = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Supplier_SaveManyAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.Supplier>)], null)?.GetParameters()[0],
            },
        ];

        /// <summary>
        /// Shape for Terminal_FindByIdAsync over a two-slot (Guid, string[]) tuple. The constructor
        /// passes 2, one for each slot, and the result type argument is Terminal.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_338_Terminal_FindByIdAsync() => new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, string[])>, global::Shared.Common.Entities.Terminal>
        {
            // The invoker passes Item1 as the id and Item2 as the string array, in that order.
            // ParametersFactory points to __CreateMethodParameters_IApiHub_338, whose positions
            // must match this tuple layout.
            Name = "Terminal_FindByIdAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Terminal,
            ParametersFactory = __CreateMethodParameters_IApiHub_338,
            MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("Terminal_FindByIdAsync", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(string[])], null),
            ArgumentStateConstructor = () => new((default, default), 2, 1UL),
            MethodInvoker = static (global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<(global::System.Guid, string[])> args) => target.Terminal_FindByIdAsync(args.Arguments.Item1, args.Arguments.Item2),
        };
    }
}
#pragma warning restore 1591 // Disable warning for missing XML comments
