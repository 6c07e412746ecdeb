#nullable enable annotations
#pragma warning disable 1591

using PolyType;
using PolyType.Abstractions;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_34_Customer_GetPaginatedAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.CustomerFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Customer>>()
        {
            Name = "Customer_GetPaginatedAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = PaginatedResult_Customer,
            ParametersFactory = __CreateMethodParameters_IApiHub_34,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod(
                name: @"Customer_GetPaginatedAsync",
                bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                binder: null,
                types: new System.Type[] { typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.CustomerFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) },
                modifiers: null),
            ArgumentStateConstructor = static () => new(default, 6, 3),
            MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Customer>>(
                target!.Customer_GetPaginatedAsync(
                    state.Arguments.Item1,
                    state.Arguments.Item2,
                    state.Arguments.Item3,
                    state.Arguments.Item4,
                    state.Arguments.Item5,
                    state.Arguments.Item6))
        };

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_34() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.CustomerFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, int>
            {
                Position = 0,
                Name = "pageNumber",
                ParameterType = Int32,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref arg) => arg.Arguments.Item1,
                Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod(
                    name: @"Customer_GetPaginatedAsync",
                    bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    types: new System.Type[] { typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.CustomerFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) },
                    modifiers: null)
                    ?.GetParameters()[0]
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.CustomerFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, int>
            {
                Position = 1,
                Name = "pageSize",
                ParameterType = Int32,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref arg) => arg.Arguments.Item2,
                Setter = static (ref arg, value) => arg.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod(
                    name: @"Customer_GetPaginatedAsync",
                    bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    types: new System.Type[] { typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.CustomerFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) },
                    modifiers: null)
                    ?.GetParameters()[1]
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.CustomerFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, string>
            {
                Position = 2,
                Name = "search",
                ParameterType = String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string),
                Getter = static (ref arg) => arg.Arguments.Item3,
                Setter = static (ref arg, value) => arg.Arguments.Item3 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod(
                    name: @"Customer_GetPaginatedAsync",
                    bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    types: new System.Type[] { typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.CustomerFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) },
                    modifiers: null)
                    ?.GetParameters()[2]
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.CustomerFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::Shared.Common.Filters.CustomerFilter>
            {
                Position = 3,
                Name = "filter",
                ParameterType = CustomerFilter,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::Shared.Common.Filters.CustomerFilter),
                Getter = static (ref arg) => arg.Arguments.Item4,
                Setter = static (ref arg, value) => arg.Arguments.Item4 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod(
                    name: @"Customer_GetPaginatedAsync",
                    bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    types: new System.Type[] { typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.CustomerFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) },
                    modifiers: null)
                    ?.GetParameters()[3]
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.CustomerFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
            {
                Position = 4,
                Name = "orderCriteria",
                ParameterType = List_SerializableOrderCriterion,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                Getter = static (ref arg) => arg.Arguments.Item5,
                Setter = static (ref arg, value) => arg.Arguments.Item5 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod(
                    name: @"Customer_GetPaginatedAsync",
                    bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    types: new System.Type[] { typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.CustomerFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) },
                    modifiers: null)
                    ?.GetParameters()[4]
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, global::Shared.Common.Filters.CustomerFilter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, string[]>
            {
                Position = 5,
                Name = "includes",
                ParameterType = Array_String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static (ref arg) => arg.Arguments.Item6,
                Setter = static (ref arg, value) => arg.Arguments.Item6 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod(
                    name: @"Customer_GetPaginatedAsync",
                    bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    types: new System.Type[] { typeof(int), typeof(int), typeof(string), typeof(global::Shared.Common.Filters.CustomerFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) },
                    modifiers: null)
                    ?.GetParameters()[5]
            },
        };

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_35_Customer_GetFirstAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::Shared.Common.Entities.Customer>()
        {
            Name = "Customer_GetFirstAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Customer,
            ParametersFactory = __CreateMethodParameters_IApiHub_35,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod(
                name: @"Customer_GetFirstAsync",
                bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                binder: null,
                types: new System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) },
                modifiers: null),
            ArgumentStateConstructor = static () => new(default, 2, 0),
            MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Customer>(
                target!.Customer_GetFirstAsync(
                    state.Arguments.Item1,
                    state.Arguments.Item2))
        };

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_35() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
            {
                Position = 0,
                Name = "orderCriteria",
                ParameterType = List_SerializableOrderCriterion,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                Getter = static (ref arg) => arg.Arguments.Item1,
                Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod(
                    name: @"Customer_GetFirstAsync",
                    bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    types: new System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) },
                    modifiers: null)
                    ?.GetParameters()[0]
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, string[]>
            {
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static (ref arg) => arg.Arguments.Item2,
                Setter = static (ref arg, value) => arg.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod(
                    name: @"Customer_GetFirstAsync",
                    bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    types: new System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) },
                    modifiers: null)
                    ?.GetParameters()[1]
            },
        };

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_36_Customer_GetLastAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::Shared.Common.Entities.Customer>()
        {
            Name = "Customer_GetLastAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Customer,
            ParametersFactory = __CreateMethodParameters_IApiHub_36,
            MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod(
                name: @"Customer_GetLastAsync",
                bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                binder: null,
                types: new System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) },
                modifiers: null),
            ArgumentStateConstructor = static () => new(default, 2, 0),
            MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.Customer>(
                target!.Customer_GetLastAsync(
                    state.Arguments.Item1,
                    state.Arguments.Item2))
        };

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_36() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>>
            {
                Position = 0,
                Name = "orderCriteria",
                ParameterType = List_SerializableOrderCriterion,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>),
                Getter = static (ref arg) => arg.Arguments.Item1,
                Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod(
                    name: @"Customer_GetLastAsync",
                    bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    types: new System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) },
                    modifiers: null)
                    ?.GetParameters()[0]
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>, string[])>, string[]>
            {
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = ParameterKind.MethodParameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = default(string[]),
                Getter = static (ref arg) => arg.Arguments.Item2,
                Setter = static (ref arg, value) => arg.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod(
                    name: @"Customer_GetLastAsync",
                    bindingAttr: global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                    binder: null,
                    types: new System.Type[] { typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(string[]) },
                    modifiers: null)
                    ?.GetParameters()[1]
            },
        };
    }
}
