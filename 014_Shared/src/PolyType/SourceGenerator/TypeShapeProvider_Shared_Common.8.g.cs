using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using PolyType.Abstractions;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using static PolyType.SourceGenModel.SourceGenTypeShapeProvider;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_384()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes)>, global::System.Int32>()
                {
                    Position = 0, // '(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes).Item1'
                    Name = "pageNumber",
                    ParameterType = this.Int32,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes)> argState) => argState.Arguments.Item1,
                    Setter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes)> argState, global::System.Int32 value) => argState.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("UOM_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, binder: null, types: new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[0],
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes)>, global::System.Int32>()
                {
                    Position = 1, // '(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes).Item2'
                    Name = "pageSize",
                    ParameterType = this.Int32,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes)> argState) => argState.Arguments.Item2,
                    Setter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes)> argState, global::System.Int32 value) => argState.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("UOM_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, binder: null, types: new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[1],
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes)>, global::System.String>()
                {
                    Position = 2, // '(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes).Item3'
                    Name = "search",
                    ParameterType = this.String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes)> argState) => argState.Arguments.Item3,
                    Setter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes)> argState, global::System.String value) => argState.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("UOM_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, binder: null, types: new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[2],
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes)>, global::Shared.Common.Filters.UomFilter?>()
                {
                    Position = 3, // '(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes).Item4'
                    Name = "filter",
                    ParameterType = this.UomFilter,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes)> argState) => argState.Arguments.Item4,
                    Setter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes)> argState, global::Shared.Common.Filters.UomFilter? value) => argState.Arguments.Item4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("UOM_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, binder: null, types: new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[3],
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes)>, global::System.String[]?>()
                {
                    Position = 4, // '(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes).Item5'
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes)> argState) => argState.Arguments.Item5,
                    Setter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter? filter, global::System.String[]? includes)> argState, global::System.String[]? value) => argState.Arguments.Item5 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("UOM_GetPaginatedAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, binder: null, types: new global::System.Type[] { typeof(global::System.Int32), typeof(global::System.Int32), typeof(global::System.String), typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[4],
                },
            };
        }


        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_385_UOM_GetFirstAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)>, global::Shared.Common.Entities.UOM?>()
            {
                Name = "UOM_GetFirstAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.UOM,
                ParametersFactory = __CreateMethodParameters_IApiHub_385,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("UOM_GetFirstAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, binder: null, types: new global::System.Type[] { typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, modifiers: null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)>(((global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes))default, 3, 0),
                MethodInvoker = static (ref global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)> state) =>
                {
                    var result = target!.UOM_GetFirstAsync(filter: state.Arguments.Item1, orderCriteria: state.Arguments.Item2, includes: state.Arguments.Item3);
                    return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.UOM?>(result);
                },
            };
        }


        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_385()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)>, global::Shared.Common.Filters.UomFilter?>()
                {
                    Position = 0, // '(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes).Item1'
                    Name = "filter",
                    ParameterType = this.UomFilter,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)> argState) => argState.Arguments.Item1,
                    Setter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)> argState, global::Shared.Common.Filters.UomFilter? value) => argState.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("UOM_GetFirstAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, binder: null, types: new global::System.Type[] { typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[0],
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>?>()
                {
                    Position = 1, // '(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes).Item2'
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)> argState) => argState.Arguments.Item2,
                    Setter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)> argState, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? value) => argState.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("UOM_GetFirstAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, binder: null, types: new global::System.Type[] { typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[1],
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)>, global::System.String[]?>()
                {
                    Position = 2, // '(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes).Item3'
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)> argState) => argState.Arguments.Item3,
                    Setter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)> argState, global::System.String[]? value) => argState.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("UOM_GetFirstAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, binder: null, types: new global::System.Type[] { typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[2],
                },
            };
        }


        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_386_UOM_GetLastAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)>, global::Shared.Common.Entities.UOM?>()
            {
                Name = "UOM_GetLastAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.UOM,
                ParametersFactory = __CreateMethodParameters_IApiHub_386,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("UOM_GetLastAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, binder: null, types: new global::System.Type[] { typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, modifiers: null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)>(((global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes))default, 3, 0),
                MethodInvoker = static (ref global::Shared.Common.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)> state) =>
                {
                    var result = target!.UOM_GetLastAsync(filter: state.Arguments.Item1, orderCriteria: state.Arguments.Item2, includes: state.Arguments.Item3);
                    return new global::System.Threading.Tasks.ValueTask<global::Shared.Common.Entities.UOM?>(result);
                },
            };
        }


        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_386()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)>, global::Shared.Common.Filters.UomFilter?>()
                {
                    Position = 0, // '(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes).Item1'
                    Name = "filter",
                    ParameterType = this.UomFilter,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)> argState) => argState.Arguments.Item1,
                    Setter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)> argState, global::Shared.Common.Filters.UomFilter? value) => argState.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("UOM_GetLastAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, binder: null, types: new global::System.Type[] { typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[0],
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)>, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>?>()
                {
                    Position = 1, // '(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes).Item2'
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)> argState) => argState.Arguments.Item2,
                    Setter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)> argState, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? value) => argState.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("UOM_GetLastAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, binder: null, types: new global::System.Type[] { typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[1],
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)>, global::System.String[]?>()
                {
                    Position = 2, // '(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes).Item3'
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)> argState) => argState.Arguments.Item3,
                    Setter = (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Shared.Common.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>? orderCriteria, global::System.String[]? includes)> argState, global::System.String[]? value) => argState.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub).GetMethod("UOM_GetLastAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, binder: null, types: new global::System.Type[] { typeof(global::Shared.Common.Filters.UomFilter), typeof(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion>), typeof(global::System.String[]) }, modifiers: null)?.GetParameters()[2],
                },
            };
        }
    }
}
