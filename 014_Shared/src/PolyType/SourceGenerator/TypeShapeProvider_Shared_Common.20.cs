/*
 * Builds PolyType method and parameter shapes for several IApiHub operations on HandlingUnitType.
 * These cover stepping to the next or previous item from a current id, adding and updating an
 * item, and the parameter list of the last-item query. Each method-shape factory is linked through
 * ParametersFactory to the parameter factory with the same number, and both must use the same
 * argument-state type. That type is a SmallArgumentState holding a named tuple of the arguments,
 * or the single argument itself when there is only one. Parameter getters and setters read and
 * write one field of that state by ref, the argument-state constructor seeds it with defaults, and
 * the MethodInvoker unpacks it into a call on an IApiHub target. Reflection objects are fetched
 * only when their factory delegates run, by method name and exact parameter types.
 */
namespace PolyType.SourceGenerator;

using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq.Expressions;
using System.Reflection;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Common;

internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
{
    /// <summary>
    /// Builds the two parameter shapes for HandlingUnitType_GetLastAsync, whose argument state is
    /// the two-field tuple (OrderCriteria, Includes). Both parameters set HasDefaultValue with a
    /// null default and neither is marked IsRequired, so a caller may leave both unset.
    /// </summary>
    private IParameterShape[] __CreateMethodParameters_IApiHub_173()
    {
        // Array order is parameter order: each entry's Position equals its index here, its tuple
        // field and its GetParameters() index, and all four must move together if the signature
        // changes.
        return new IParameterShape[]
        {
            new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
            {
                // Position 0 binds this shape to tuple field OrderCriteria and to
                // GetParameters()[0]. The default is null rather than an empty list, so an unset
                // order list reaches the call as null. The reflection lookup searches instance,
                // static, public and non-public members and picks the overload by the exact Type
                // array (List of SerializableOrderCriterion, string[]). If no method matches, the
                // ?. makes the factory return null instead of throwing.
                Position = 0,
                Name = "orderCriteria",
                ParameterType = this.List_SerializableOrderCriterion,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state) => ((global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>)state.Arguments.OrderCriteria),
                Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> value) => state.Arguments.OrderCriteria = (global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>)value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) }, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[0]
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, string[]>
            {
                // Includes sits at position 1, the last tuple field, and follows the same
                // optional, null-default rules as orderCriteria. The lookup repeats the method's
                // full signature. If the interface's parameter types change, every Type array for
                // this method must be updated, or the factory finds nothing and yields null.
                Position = 1,
                Name = "includes",
                ParameterType = this.Array_String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state) => ((string[])state.Arguments.Includes),
                Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state, string[] value) => state.Arguments.Includes = (string[])value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) }, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[1]
            },
        };
    }

    /// <summary>
    /// Describes HandlingUnitType_GetNextAsync as a method shape whose arguments travel in a (Guid
    /// CurrentId, List OrderCriteria, string[] Includes) tuple. Its parameters come from
    /// __CreateMethodParameters_IApiHub_174, whose getters and setters are typed against this exact
    /// state type. Changing the tuple here without changing it there would make the two sides
    /// incompatible.
    /// </summary>
    private IMethodShape __CreateMethod_IApiHub_174_HandlingUnitType_GetNextAsync()
    {
        // The three type arguments are the target interface, the argument-state type and the
        // result type. With IsAsync set, the result is recorded as HandlingUnitType. The
        // argument-state constructor below seeds a default tuple: Guid.Empty, a null list and a
        // null array, with a count of 3 and a value of 1UL. That value has only bit 0 set, which
        // lines up with currentId at position 0 being the only parameter marked IsRequired. The
        // invoker takes target and state by ref and forwards the three tuple fields, in tuple
        // order, to the interface call.
        return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::Shared.Common.Entities.HandlingUnitType>
        {
            // None of the reflection factories reads this Name; each repeats the literal string.
            // Renaming the interface method therefore means editing this property,
            // MethodBaseFactory and all three parameter ReflectionInfoFactory strings. The ! on
            // MethodBaseFactory only silences the nullable warning and performs no check.
            Name = "HandlingUnitType_GetNextAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = this.IApiHub,
            ReturnType = this.HandlingUnitType,
            ParametersFactory = __CreateMethodParameters_IApiHub_174,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) }, default(global::System.Reflection.ParameterModifier[]))!,
            ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>(default(global::System.ValueTuple<global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[]>), 3, 1UL),
            MethodInvoker = static (ref global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state) => target.HandlingUnitType_GetNextAsync(state.Arguments.CurrentId, state.Arguments.OrderCriteria, state.Arguments.Includes),
        };
    }

    /// <summary>
    /// Builds the three parameter shapes for HandlingUnitType_GetNextAsync: a required currentId
    /// followed by two optional, null-defaulted lists. The parameter factory for GetPreviousAsync
    /// builds an identical list except for the method name used in its reflection lookups.
    /// </summary>
    private IParameterShape[] __CreateMethodParameters_IApiHub_174()
    {
        // Entries must stay in Position order, 0 to 2, matching both the tuple fields and the
        // reflected parameter indexes.
        return new IParameterShape[]
        {
            new SourceGenParameterShape<SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::System.Guid>
            {
                // currentId is marked IsRequired and IsNonNullable and sets no default. A Guid
                // cannot be null, so unless it is set, the only value it can carry is the
                // Guid.Empty seeded by the argument-state constructor. The setter receives the
                // state by ref, so its write lands in the caller's own state variable, which the
                // invoker later reads.
                Position = 0,
                Name = "currentId",
                ParameterType = this.Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state) => ((global::System.Guid)state.Arguments.CurrentId),
                Setter = static (ref SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state, global::System.Guid value) => state.Arguments.CurrentId = (global::System.Guid)value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) }, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[0]
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
            {
                // orderCriteria is tuple field 1 and GetParameters()[1]. It is optional, and its
                // null default matches the null that the argument-state constructor already places
                // in the tuple.
                Position = 1,
                Name = "orderCriteria",
                ParameterType = this.List_SerializableOrderCriterion,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                Getter = static (ref SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state) => ((global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>)state.Arguments.OrderCriteria),
                Setter = static (ref SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> value) => state.Arguments.OrderCriteria = (global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>)value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) }, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[1]
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, string[]>
            {
                // includes is the last field, position 2, read from GetParameters()[2]. It is
                // optional with a null default, so the call receives null when it is never set.
                Position = 2,
                Name = "includes",
                ParameterType = this.Array_String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static (ref SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state) => ((string[])state.Arguments.Includes),
                Setter = static (ref SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state, string[] value) => state.Arguments.Includes = (string[])value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) }, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[2]
            },
        };
    }

    /// <summary>
    /// Mirrors the GetNextAsync shape for HandlingUnitType_GetPreviousAsync. It uses the same
    /// three-field tuple state, the same count of 3 and value 1UL, and the same HandlingUnitType
    /// result. Only the name string, the parameter factory and the interface method called by the
    /// invoker differ.
    /// </summary>
    private IMethodShape __CreateMethod_IApiHub_175_HandlingUnitType_GetPreviousAsync()
    {
        // The state type must stay identical to the one in __CreateMethodParameters_IApiHub_175,
        // because the invoker and the parameter setters operate on the same state instance.
        return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::Shared.Common.Entities.HandlingUnitType>
        {
            // The name here, in MethodBaseFactory and in the three parameter lookups must all
            // equal the interface method's name. Each is a separate literal, so they must be
            // changed together.
            Name = "HandlingUnitType_GetPreviousAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = this.IApiHub,
            ReturnType = this.HandlingUnitType,
            ParametersFactory = __CreateMethodParameters_IApiHub_175,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) }, default(global::System.Reflection.ParameterModifier[]))!,
            ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>(default(global::System.ValueTuple<global::System.Guid, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[]>), 3, 1UL),
            MethodInvoker = static (ref global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state) => target.HandlingUnitType_GetPreviousAsync(state.Arguments.CurrentId, state.Arguments.OrderCriteria, state.Arguments.Includes),
        };
    }

    /// <summary>
    /// Parameter shapes for HandlingUnitType_GetPreviousAsync. They are laid out exactly like those
    /// for GetNextAsync: required currentId, then optional orderCriteria and includes, each looked
    /// up by index on the GetPreviousAsync method.
    /// </summary>
    private IParameterShape[] __CreateMethodParameters_IApiHub_175()
    {
        // Array index, Position, tuple field and GetParameters() index agree for every entry,
        // running from 0 to 2.
        return new IParameterShape[]
        {
            new SourceGenParameterShape<SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::System.Guid>
            {
                // Required and non-nullable, with no default. The by-ref setter writes straight
                // into the state's CurrentId field that the GetPreviousAsync invoker passes first.
                Position = 0,
                Name = "currentId",
                ParameterType = this.Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state) => ((global::System.Guid)state.Arguments.CurrentId),
                Setter = static (ref SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state, global::System.Guid value) => state.Arguments.CurrentId = (global::System.Guid)value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) }, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[0]
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
            {
                // Optional list at position 1. A null default means an omitted value is passed
                // through as null rather than replaced with an empty list.
                Position = 1,
                Name = "orderCriteria",
                ParameterType = this.List_SerializableOrderCriterion,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                Getter = static (ref SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state) => ((global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>)state.Arguments.OrderCriteria),
                Setter = static (ref SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> value) => state.Arguments.OrderCriteria = (global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>)value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) }, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[1]
            },
            new SourceGenParameterShape<SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, string[]>
            {
                // Optional string array at position 2, defaulting to null. Its reflection lookup
                // uses the same three-type signature as the other two parameters of this method.
                Position = 2,
                Name = "includes",
                ParameterType = this.Array_String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static (ref SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state) => ((string[])state.Arguments.Includes),
                Setter = static (ref SmallArgumentState<(global::System.Guid CurrentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)> state, string[] value) => state.Arguments.Includes = (string[])value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) }, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[2]
            },
        };
    }

    /// <summary>
    /// Describes HandlingUnitType_AddAsync, which takes one HandlingUnitType and yields a Guid.
    /// With a single argument, the state holds the entity itself rather than a tuple, so getters,
    /// setters and the invoker read or write state.Arguments whole.
    /// </summary>
    private IMethodShape __CreateMethod_IApiHub_176_HandlingUnitType_AddAsync()
    {
        // The argument-state constructor seeds the default value of HandlingUnitType with a count
        // of 1 and a value of 1UL. Bit 0 is set, matching the one parameter being marked
        // IsRequired. The invoker passes state.Arguments unchanged as the only argument.
        return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType>, global::System.Guid>
        {
            // The overload is chosen by the single-element Type array (HandlingUnitType). The name
            // string is repeated in the parameter's ReflectionInfoFactory and must be kept in step
            // with it.
            Name = "HandlingUnitType_AddAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = this.IApiHub,
            ReturnType = this.Guid,
            ParametersFactory = __CreateMethodParameters_IApiHub_176,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_AddAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] { typeof(global::Shared.Common.Entities.HandlingUnitType) }, default(global::System.Reflection.ParameterModifier[]))!,
            ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType>(default(global::Shared.Common.Entities.HandlingUnitType), 1, 1UL),
            MethodInvoker = static (ref global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType> state) => target.HandlingUnitType_AddAsync(state.Arguments),
        };
    }

    /// <summary>
    /// Builds the one parameter shape for HandlingUnitType_AddAsync. Because the argument state is
    /// the entity itself, the getter returns the whole Arguments value and the setter replaces it.
    /// </summary>
    private IParameterShape[] __CreateMethodParameters_IApiHub_176()
    {
        return new IParameterShape[]
        {
            new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType>, global::Shared.Common.Entities.HandlingUnitType>
            {
                // Marked IsRequired and IsNonNullable. A DefaultValue is assigned but
                // HasDefaultValue is not, unlike the optional parameters above, which set it to
                // true explicitly. This parameter therefore keeps whatever HasDefaultValue the
                // shape type starts with. The reflection lookup takes GetParameters()[0] of the
                // single-parameter overload and yields null through ?. if that overload is not
                // found.
                Position = 0,
                Name = "handlingUnitType",
                ParameterType = this.HandlingUnitType,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::Shared.Common.Entities.HandlingUnitType),
                Getter = static (ref SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType> state) => ((global::Shared.Common.Entities.HandlingUnitType)state.Arguments),
                Setter = static (ref SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType> state, global::Shared.Common.Entities.HandlingUnitType value) => state.Arguments = (global::Shared.Common.Entities.HandlingUnitType)value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_AddAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] { typeof(global::Shared.Common.Entities.HandlingUnitType) }, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[0]
            },
        };
    }

    /// <summary>
    /// Describes HandlingUnitType_UpdateAsync with the same layout as AddAsync: a single
    /// HandlingUnitType stored directly as the argument state, a Guid result, and a count of 1 with
    /// value 1UL. Only the method name and the called interface member differ.
    /// </summary>
    private IMethodShape __CreateMethod_IApiHub_177_HandlingUnitType_UpdateAsync()
    {
        // The state type must match the one used by __CreateMethodParameters_IApiHub_177, since
        // the invoker reads the value that the parameter setter writes.
        return new SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType>, global::System.Guid>
        {
            // The name is repeated as a literal in MethodBaseFactory and in the parameter's
            // ReflectionInfoFactory. All three must change together if the interface method is
            // renamed.
            Name = "HandlingUnitType_UpdateAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = this.IApiHub,
            ReturnType = this.Guid,
            ParametersFactory = __CreateMethodParameters_IApiHub_177,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] { typeof(global::Shared.Common.Entities.HandlingUnitType) }, default(global::System.Reflection.ParameterModifier[]))!,
            ArgumentStateConstructor = static () => new SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType>(default(global::Shared.Common.Entities.HandlingUnitType), 1, 1UL),
            MethodInvoker = static (ref global::Shared.Common.Interfaces.IApiHub target, ref SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType> state) => target.HandlingUnitType_UpdateAsync(state.Arguments),
        };
    }

    /// <summary>
    /// Builds the single parameter shape for HandlingUnitType_UpdateAsync. It mirrors the AddAsync
    /// parameter, with the whole entity as the state, except for the method name in its reflection
    /// lookup.
    /// </summary>
    private IParameterShape[] __CreateMethodParameters_IApiHub_177()
    {
        // The array holds one entry, at index 0, matching Position 0 and GetParameters()[0].
        return new IParameterShape[]
        {
            new SourceGenParameterShape<SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType>, global::Shared.Common.Entities.HandlingUnitType>
            {
                // Required and non-nullable, with a DefaultValue assigned but HasDefaultValue left
                // unset. The by-ref setter replaces the whole state value that the UpdateAsync
                // invoker then passes to the interface call.
                Position = 0,
                Name = "handlingUnitType",
                ParameterType = this.HandlingUnitType,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::Shared.Common.Entities.HandlingUnitType),
                Getter = static (ref SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType> state) => ((global::Shared.Common.Entities.HandlingUnitType)state.Arguments),
                Setter = static (ref SmallArgumentState<global::Shared.Common.Entities.HandlingUnitType> state, global::Shared.Common.Entities.HandlingUnitType value) => state.Arguments = (global::Shared.Common.Entities.HandlingUnitType)value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("HandlingUnitType_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, default(global::System.Reflection.Binder), new global::System.Type[] { typeof(global::Shared.Common.Entities.HandlingUnitType) }, default(global::System.Reflection.ParameterModifier[]))?.GetParameters()[0]
            },
        };
    }
}
