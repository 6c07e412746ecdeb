/*
 * Describes the shapes of string arrays, Guid, the IApiHub interface, a list of
 * SerializableOrderCriterion, PackSpec and SerializableOrderCriterion for a source-generated type
 * shape provider. The array shape builds a fresh array by copying a span of strings. The list
 * shape adds one element at a time and creates the list on the first add if it is null. IApiHub is
 * described only by four method shapes, one per private helper. For a call, the parameter setters
 * fill a tuple-backed argument state, and the method invoker unpacks that tuple into the interface
 * call.
 */
#pragma warning disable IDE0055 // Fix formatting
#pragma warning disable IDE0161 // Convert to file-scoped namespace
#pragma warning disable CA1507 // Remove duplicates in '<#-#>'

namespace PolyType.SourceGenerator
{
#region Type shape models for referenced types
#nullable enable

    using Shared.Common;
    using Shared.Common.Common;
    using Shared.Common.Entities;
    using Shared.Common.Interfaces;
    using System.Collections.Generic;
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System;
    using System.Collections.Concurrent;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Gets a shape model for <see cref="string[]"/>.
        /// </summary>
        public ITypeShape<string[]> Array_String { get; } = new SourceGenEnumerableArrayTypeShape<string[], string>()
        {
            Type = typeof(string[]),
            ArraySpanConstructor = static () => spans => { checked { string[] arr = new string[spans.Span.Length]; spans.Span.CopyTo(arr); return arr; } },
            SpanConstructor = static arr => new ReadOnlySpan<string>(arr),
            Provider = Provider,
            ElementType = String,
        };
        /// <summary>
        /// Gets a shape model for <see cref="global::System.Guid"/>.
        /// </summary>
        public ITypeShape<global::System.Guid> Guid { get; } = new SourceGenObjectTypeShape<global::System.Guid>()
        {
            // Guid is modelled as an object shape with an empty property list and a null
            // constructor, so this shape offers nothing to read or build. PackSpec and
            // SerializableOrderCriterion below are described the same way. As a result, the value
            // returned by the four methods and the elements of the criteria list expose no members
            // through this provider.
            Type = typeof(global::System.Guid),
            IsRecordType = false,
            IsTupleType = false,
            Provider = Provider,
            Properties = [],
            Constructor = null,
        };
        /// <summary>
        /// Gets a shape model for <see cref="IApiHub"/>.
        /// </summary>
        public ITypeShape<IApiHub> IApiHub { get; } = new SourceGenObjectTypeShape<IApiHub>()
        {
            Type = typeof(IApiHub),
            IsRecordType = false,
            IsTupleType = false,
            Methods = [
                __CreateMethod_IApiHub_224_PackSpec_GetFirstAsync(),
                __CreateMethod_IApiHub_225_PackSpec_GetLastAsync(),
                __CreateMethod_IApiHub_226_PackSpec_GetNextAsync(),
                __CreateMethod_IApiHub_227_PackSpec_GetPreviousAsync(),
            ],
            Provider = Provider,
            Constructor = null,
        };
        /// <summary>
        /// Gets a shape model for <see cref="List{SerializableOrderCriterion}"/>.
        /// </summary>
        public ITypeShape<List<SerializableOrderCriterion>> List_SerializableOrderCriterion { get; } = new SourceGenEnumerableTypeShape<List<SerializableOrderCriterion>, SerializableOrderCriterion>()
        {
            Type = typeof(List<SerializableOrderCriterion>),
            ConstructionStrategy = CollectionConstructionStrategy.Mutable,
            Provider = Provider,
            ElementType = SerializableOrderCriterion,
            Setter = static (ref List<SerializableOrderCriterion>? obj, SerializableOrderCriterion value) => (obj ??= new List<SerializableOrderCriterion>()).Add(value),
        };
        /// <summary>
        /// Gets a shape model for <see cref="PackSpec"/>.
        /// </summary>
        public ITypeShape<PackSpec> PackSpec { get; } = new SourceGenObjectTypeShape<PackSpec>()
        {
            Type = typeof(PackSpec),
            IsRecordType = false,
            IsTupleType = false,
            Provider = Provider,
            Properties = [],
            Constructor = null,
        };
        /// <summary>
        /// Gets a shape model for <see cref="SerializableOrderCriterion"/>.
        /// </summary>
        public ITypeShape<SerializableOrderCriterion> SerializableOrderCriterion { get; } = new SourceGenObjectTypeShape<SerializableOrderCriterion>()
        {
            Type = typeof(SerializableOrderCriterion),
            IsRecordType = false,
            IsTupleType = false,
            Provider = Provider,
            Properties = [],
            Constructor = null,
        };
        /// <summary>
        /// Returns a new method shape for PackSpec_GetFirstAsync each time it is called. The
        /// parameter shapes are not built here. The local function below is handed over as
        /// ParametersFactory, so its array is produced only when the factory is invoked.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_224_PackSpec_GetFirstAsync()
        {
            // The argument state wraps a named tuple whose fields follow the interface method's
            // parameter order. Both fields are nullable references, so a freshly built state holds
            // null for orderCriteria and null for includes until a parameter setter writes them.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)>, PackSpec>()
            {
                // The name string must match the interface member exactly. MethodBaseFactory and
                // ReflectionInfoFactory search for it by this name with the parameter types listed
                // in order. If the name or the type list drifts, GetMethod finds no match:
                // MethodBaseFactory yields null and, through the null-conditional, so does each
                // ReflectionInfoFactory.
                Name = "PackSpec_GetFirstAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PackSpec,
                ParametersFactory = __CreateMethodParameters_IApiHub_224,
                MethodBaseFactory = static () => typeof(IApiHub).GetMethod("PackSpec_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(List<SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new(new(), 2, 0),
                MethodInvoker = static (IApiHub obj, ref SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => obj.PackSpec_GetFirstAsync(state.Arguments.orderCriteria!, state.Arguments.includes),
            };
            // Each call builds a new array holding two parameter shapes. Position, the tuple field
            // each getter and setter touch, and the index passed to GetParameters must all agree.
            // For example, the first entry uses position 0, the orderCriteria field and
            // GetParameters()[0].
            IParameterShape[] __CreateMethodParameters_IApiHub_224() =>
            [
                new SourceGenParameterShape<SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)>, List<SerializableOrderCriterion>>
                {
                    // Position 0 pairs this shape with the tuple's first field and the first type,
                    // List of SerializableOrderCriterion, in the reflection lookup. The parameter
                    // is optional with a null default, and the getter's null-forgiving operator
                    // passes that null through unchanged rather than replacing it.
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(List<SerializableOrderCriterion>),
                    Getter = static (ref SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Arguments.orderCriteria!,
                    Setter = static (ref SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, List<SerializableOrderCriterion> value) => state.Arguments.orderCriteria = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("PackSpec_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(List<SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)>, string[]>
                {
                    // Position 1 maps to the second tuple field and GetParameters()[1]. The cast
                    // on the null default gives the default a string-array type. Because
                    // HasDefaultValue is true, a caller may leave this parameter unset, and the
                    // state then keeps null for includes.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (string[]?)null,
                    Getter = static (ref SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Arguments.includes!,
                    Setter = static (ref SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, string[] value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("PackSpec_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(List<SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Mirrors the GetFirstAsync helper and differs only in the method name it describes and
        /// invokes. ArgumentStateConstructor builds the state from an empty tuple with the numbers
        /// 2 and 0. The 2 matches the two parameter shapes listed below. These numbers differ from
        /// the 3 and 1 used by the Guid-taking methods, so they must move in step with any change
        /// to the parameter list.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_225_PackSpec_GetLastAsync()
        {
            // The invoker hands the tuple's orderCriteria to the interface method with the
            // null-forgiving operator. If no setter ran, the method therefore receives null for
            // it. includes is passed through as a nullable array with no such operator.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)>, PackSpec>()
            {
                // The method shape records IsAsync as true and PackSpec as its return shape. Its
                // name must match the interface member for the reflection lookups in this helper
                // to resolve.
                Name = "PackSpec_GetLastAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PackSpec,
                ParametersFactory = __CreateMethodParameters_IApiHub_225,
                MethodBaseFactory = static () => typeof(IApiHub).GetMethod("PackSpec_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(List<SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new(new(), 2, 0),
                MethodInvoker = static (IApiHub obj, ref SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => obj.PackSpec_GetLastAsync(state.Arguments.orderCriteria!, state.Arguments.includes),
            };
            // Builds two parameter shapes for PackSpec_GetLastAsync. Their positions 0 and 1 index
            // both the tuple fields and the ParameterInfo array returned by reflection, so
            // reordering one without the others mismatches them.
            IParameterShape[] __CreateMethodParameters_IApiHub_225() =>
            [
                new SourceGenParameterShape<SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)>, List<SerializableOrderCriterion>>
                {
                    // orderCriteria is optional here too, with a null default. Its setter writes
                    // straight into the tuple through the ref state, so the stored list is the
                    // same reference the invoker later passes on.
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(List<SerializableOrderCriterion>),
                    Getter = static (ref SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Arguments.orderCriteria!,
                    Setter = static (ref SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, List<SerializableOrderCriterion> value) => state.Arguments.orderCriteria = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("PackSpec_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(List<SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)>, string[]>
                {
                    // includes at position 1 shares the string-array shape used elsewhere in this
                    // provider. Its reflection factory reads index 1 of GetParameters, which must
                    // stay in line with this position.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (string[]?)null,
                    Getter = static (ref SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Arguments.includes!,
                    Setter = static (ref SmallArgumentState<(List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, string[] value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("PackSpec_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(List<SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Builds the shape for PackSpec_GetNextAsync, whose argument tuple starts with a Guid
        /// before the two optional parameters. The state is constructed from a default tuple with
        /// the numbers 3 and 1 instead of 2 and 0. The 3 matches the three parameter shapes defined
        /// below, and the first of those is the only one marked required.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_226_PackSpec_GetNextAsync()
        {
            // The tuple's first field is a non-nullable Guid. An unset state therefore holds the
            // Guid type's default value, not null, while the other two fields start as null.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)>, PackSpec>()
            {
                // The reflection lookup lists three parameter types in order: Guid, the criteria
                // list and the string array. GetMethod matches on that exact sequence, so a change
                // to the interface signature needs the same change here and in each parameter's
                // ReflectionInfoFactory.
                Name = "PackSpec_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PackSpec,
                ParametersFactory = __CreateMethodParameters_IApiHub_226,
                MethodBaseFactory = static () => typeof(IApiHub).GetMethod("PackSpec_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(List<SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new(default, 3, 1),
                MethodInvoker = static (IApiHub obj, ref SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => obj.PackSpec_GetNextAsync(state.Arguments.currentId, state.Arguments.orderCriteria!, state.Arguments.includes),
            };
            // Three parameter shapes, at positions 0 to 2. Because currentId comes first,
            // orderCriteria and includes sit one index later than in the GetFirstAsync and
            // GetLastAsync helpers.
            IParameterShape[] __CreateMethodParameters_IApiHub_226() =>
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)>, global::System.Guid>
                {
                    // currentId is marked required and non-nullable and declares no default value,
                    // unlike the other two parameters. Its getter needs no null-forgiving operator
                    // because the field is a value type and cannot hold null.
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Arguments.currentId,
                    Setter = static (ref SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, global::System.Guid value) => state.Arguments.currentId = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("PackSpec_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(List<SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)>, List<SerializableOrderCriterion>>
                {
                    // orderCriteria moves to position 1 in this method, so its reflection factory
                    // reads GetParameters()[1], not [0]. Copying this block from the two-parameter
                    // helpers without shifting that index would point at the wrong parameter.
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(List<SerializableOrderCriterion>),
                    Getter = static (ref SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Arguments.orderCriteria!,
                    Setter = static (ref SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, List<SerializableOrderCriterion> value) => state.Arguments.orderCriteria = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("PackSpec_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(List<SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)>, string[]>
                {
                    // includes is at position 2, the last tuple field. Its default is still null,
                    // and its reflection index is 2, matching the third type in the lookup list.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (string[]?)null,
                    Getter = static (ref SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Arguments.includes!,
                    Setter = static (ref SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, string[] value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("PackSpec_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(List<SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[2],
                },
            ];
        }

        /// <summary>
        /// Mirrors the GetNextAsync helper with the same three-field tuple, the numbers 3 and 1,
        /// and identical parameter shapes. Only the method name in the shape, the reflection
        /// lookups and the invoked interface member differ.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_227_PackSpec_GetPreviousAsync()
        {
            // Declares IApiHub as the target, the Guid-led tuple as argument state, and PackSpec
            // as the return shape. These type arguments must match those of the parameter shapes
            // in the local function, which use the same tuple type.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)>, PackSpec>()
            {
                // The name must equal the interface member for the MethodBaseFactory and
                // ReflectionInfoFactory lookups to resolve. The invoker passes currentId by value,
                // orderCriteria with the null-forgiving operator, and includes as a nullable
                // array.
                Name = "PackSpec_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PackSpec,
                ParametersFactory = __CreateMethodParameters_IApiHub_227,
                MethodBaseFactory = static () => typeof(IApiHub).GetMethod("PackSpec_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(List<SerializableOrderCriterion>), typeof(string[])], null),
                ArgumentStateConstructor = static () => new(default, 3, 1),
                MethodInvoker = static (IApiHub obj, ref SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => obj.PackSpec_GetPreviousAsync(state.Arguments.currentId, state.Arguments.orderCriteria!, state.Arguments.includes),
            };
            // Builds three parameter shapes for PackSpec_GetPreviousAsync. Their positions and
            // GetParameters indices run 0, 1 and 2, in the same order as the tuple fields and the
            // type list in the reflection lookup.
            IParameterShape[] __CreateMethodParameters_IApiHub_227() =>
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)>, global::System.Guid>
                {
                    // currentId is required and non-nullable with no declared default. Its setter
                    // stores the incoming Guid in the tuple's first field, which the invoker then
                    // passes straight into the interface call.
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Arguments.currentId,
                    Setter = static (ref SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, global::System.Guid value) => state.Arguments.currentId = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("PackSpec_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(List<SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)>, List<SerializableOrderCriterion>>
                {
                    // orderCriteria at position 1 is optional with a null default. Its getter and
                    // setter operate on the tuple held by reference, so writes become visible to
                    // the invoker without copying the state.
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(List<SerializableOrderCriterion>),
                    Getter = static (ref SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Arguments.orderCriteria!,
                    Setter = static (ref SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, List<SerializableOrderCriterion> value) => state.Arguments.orderCriteria = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("PackSpec_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(List<SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)>, string[]>
                {
                    // includes is the third and final parameter, at position 2, optional with a
                    // null default. Its reflection factory reads GetParameters()[2], in line with
                    // the third type in the lookup list above.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (string[]?)null,
                    Getter = static (ref SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state) => state.Arguments.includes!,
                    Setter = static (ref SmallArgumentState<(global::System.Guid currentId, List<SerializableOrderCriterion>? orderCriteria, string[]? includes)> state, string[] value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = () => typeof(IApiHub).GetMethod("PackSpec_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(List<SerializableOrderCriterion>), typeof(string[])], null)?.GetParameters()[2],
                },
            ];
        }
    }
#nullable disable
#endregion
}
