/*
 * Describes five IApiHub methods, and the parameters of one more, to PolyType as method shapes and
 * parameter shapes. A caller can use these shapes to create argument state, fill it slot by slot
 * and invoke the interface method through delegates. Each __CreateMethod_ builder fills a
 * SourceGenMethodShape and points its ParametersFactory at the matching __CreateMethodParameters_
 * builder, so parameters are supplied as a factory rather than as a built array. Argument values
 * live in a SmallArgumentState over a value tuple whose element order is the parameter Position.
 * Getters, setters and the invoker all take that state by ref. Reflection appears only inside the
 * MethodBaseFactory and ReflectionInfoFactory lambdas, which look the method up by name and exact
 * parameter types.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the two parameter shapes for Document_GetOutstandingOrderDemandAsync, whose
        /// arguments sit in a SmallArgumentState over a (DateTime?, List&lt;Guid&gt;) tuple. Both
        /// entries set HasDefaultValue and neither is marked IsRequired, so a caller may leave
        /// either slot unset.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_73()
        {
            // Array order follows Position, 0 then 1, and each ReflectionInfoFactory indexes
            // GetParameters() with that same number. Reordering the entries without changing both
            // would pair a shape with the wrong ParameterInfo.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Nullable<global::System.DateTime>, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Nullable<global::System.DateTime>>
                {
                    // Position 0 is the first tuple element, a nullable DateTime. Getter and
                    // Setter take the state by ref, so the setter's write lands in the caller's
                    // own state variable. The reflection lookup passes the exact type list
                    // (DateTime?, List<Guid>), so an overload with other parameter types is not
                    // matched. If GetMethod finds nothing, the ?. makes the factory return null
                    // rather than index into a missing parameter list.
                    Position = 0,
                    Name = "minPromisedDeliveryDate",
                    ParameterType = Nullable_DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref arg) => __Object_73_Document_GetOutstandingOrderDemandAsync_Arg0(ref arg),
                    Setter = static (ref arg, value) => __Object_73_Document_GetOutstandingOrderDemandAsync_Arg0_Set(ref arg, value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub)
                        .GetMethod("Document_GetOutstandingOrderDemandAsync", 
                            global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, 
                            null, 
                            new global::System.Type[] { typeof(global::System.Nullable<global::System.DateTime>), typeof(global::System.Collections.Generic.List<global::System.Guid>) }, 
                            null)?.GetParameters()[0]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Nullable<global::System.DateTime>, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // Position 1 is the List<Guid> element. Its DefaultValue is
                    // default(List<Guid>), which is null, and it is not flagged IsNonNullable, so
                    // null is an accepted value for this slot.
                    Position = 1,
                    Name = "eggProductionSystemIds",
                    ParameterType = List_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::System.Guid>),
                    Getter = static (ref arg) => __Object_73_Document_GetOutstandingOrderDemandAsync_Arg1(ref arg),
                    Setter = static (ref arg, value) => __Object_73_Document_GetOutstandingOrderDemandAsync_Arg1_Set(ref arg, value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub)
                        .GetMethod("Document_GetOutstandingOrderDemandAsync", 
                            global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, 
                            null, 
                            new global::System.Type[] { typeof(global::System.Nullable<global::System.DateTime>), typeof(global::System.Collections.Generic.List<global::System.Guid>) }, 
                            null)?.GetParameters()[1]
                }
            };

        }

        /// <summary>
        /// Builds the method shape for DocumentLine_GetByDocumentIdAsync on IApiHub, which takes a
        /// Guid and a string array and yields a List&lt;DocumentLine&gt;.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_74_DocumentLine_GetByDocumentIdAsync()
        {
            // The three type arguments are the declaring interface, the argument state over (Guid,
            // string[]) and the result type. The parameter shapes from
            // __CreateMethodParameters_IApiHub_74 use the same state type, and they must, or their
            // getters and setters would not fit this state.
            var methodInfo = new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLine>>
            {
                // ArgumentStateConstructor builds a state from a default tuple, the count 2 and
                // 1UL. The only set bit in 1UL is bit 0, which matches documentId at Position 0
                // being the only parameter marked IsRequired. MethodInvoker hands the interface
                // instance and the filled state to
                // __Invoke_IApiHub_74_DocumentLine_GetByDocumentIdAsync. MethodBaseFactory
                // searches public, non-public, instance and static members for this name with
                // exactly Guid and string[].
                Name = "DocumentLine_GetByDocumentIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_DocumentLine,
                ParametersFactory = __CreateMethodParameters_IApiHub_74,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub)
                    .GetMethod("DocumentLine_GetByDocumentIdAsync", 
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, 
                        null, 
                        new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) }, 
                        null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>(default, 2, 1UL),
                MethodInvoker = static (ref api, ref state) => __Invoke_IApiHub_74_DocumentLine_GetByDocumentIdAsync(ref api, ref state),
            };

            // Building the shape only stores delegates; none of the reflection lambdas runs here.
            return methodInfo;
        }

        /// <summary>
        /// Builds the parameter shapes for DocumentLine_GetByDocumentIdAsync, which are read and
        /// written through a SmallArgumentState over (Guid, string[]).
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_74()
        {
            // Entries are in Position order, and each ReflectionInfoFactory reads GetParameters()
            // at that same index.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>
                {
                    // documentId is IsRequired and IsNonNullable and sets no HasDefaultValue. That
                    // makes it the one slot a caller must fill, which is why bit 0 is set in the
                    // method's required mask.
                    Position = 0,
                    Name = "documentId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => __Object_74_DocumentLine_GetByDocumentIdAsync_Arg0(ref arg),
                    Setter = static (ref arg, value) => __Object_74_DocumentLine_GetByDocumentIdAsync_Arg0_Set(ref arg, value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub)
                        .GetMethod("DocumentLine_GetByDocumentIdAsync", 
                            global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, 
                            null, 
                            new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) }, 
                            null)?.GetParameters()[0]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.String[]>
                {
                    // includes sets HasDefaultValue with DefaultValue default(string[]), which is
                    // null. It lacks IsNonNullable, so the shape accepts both an unset slot and an
                    // explicit null.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.String[]),
                    Getter = static (ref arg) => __Object_74_DocumentLine_GetByDocumentIdAsync_Arg1(ref arg),
                    Setter = static (ref arg, value) => __Object_74_DocumentLine_GetByDocumentIdAsync_Arg1_Set(ref arg, value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub)
                        .GetMethod("DocumentLine_GetByDocumentIdAsync", 
                            global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, 
                            null, 
                            new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) }, 
                            null)?.GetParameters()[1]
                }
            };

        }

        /// <summary>
        /// Builds the shape for DocumentLine_AddAsync, which takes one DocumentLine and yields a
        /// Guid.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_75_DocumentLine_AddAsync()
        {
            // With a single parameter, the state is SmallArgumentState<DocumentLine> rather than a
            // tuple, so the state holds the DocumentLine itself.
            var methodInfo = new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.DocumentLine>, global::System.Guid>
            {
                // ArgumentStateConstructor passes count 1 and mask 1UL. Bit 0 is set, lining up
                // with the single parameter at Position 0 being IsRequired. The reflection lookup
                // uses the one-element type list { DocumentLine }.
                Name = "DocumentLine_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_75,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub)
                    .GetMethod("DocumentLine_AddAsync", 
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, 
                        null, 
                        new global::System.Type[] { typeof(global::Shared.Common.Entities.DocumentLine) }, 
                        null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.DocumentLine>(default, 1, 1UL),
                MethodInvoker = static (ref api, ref state) => __Invoke_IApiHub_75_DocumentLine_AddAsync(ref api, ref state),
            };

            // The returned shape carries ParametersFactory as a method group, so the parameter
            // array is built by whoever calls that factory.
            return methodInfo;
        }

        /// <summary>
        /// Builds the single parameter shape for DocumentLine_AddAsync.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_75()
        {
            // The array has exactly one entry, matching the count 1 passed to the state
            // constructor in the method shape.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.DocumentLine>, global::Shared.Common.Entities.DocumentLine>
                {
                    // The parameter named document is IsRequired and IsNonNullable, so the caller
                    // is expected to fill its slot with a DocumentLine instance. Position 0
                    // matches the GetParameters()[0] read in its ReflectionInfoFactory.
                    Position = 0,
                    Name = "document",
                    ParameterType = DocumentLine,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.DocumentLine),
                    Getter = static (ref arg) => __Object_75_DocumentLine_AddAsync_Arg0(ref arg),
                    Setter = static (ref arg, value) => __Object_75_DocumentLine_AddAsync_Arg0_Set(ref arg, value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub)
                        .GetMethod("DocumentLine_AddAsync", 
                            global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, 
                            null, 
                            new global::System.Type[] { typeof(global::Shared.Common.Entities.DocumentLine) }, 
                            null)?.GetParameters()[0]
                }
            };

        }

        /// <summary>
        /// Builds the shape for DocumentLine_UpdateAsync. It has the same state type, count 1, mask
        /// 1UL and Guid result as DocumentLine_AddAsync, and differs in the name used for lookup
        /// and in its invoker.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_76_DocumentLine_UpdateAsync()
        {
            // The state type SmallArgumentState<DocumentLine> is shared with
            // DocumentLine_AddAsync, so the type alone cannot tell the two methods apart; only
            // Name, MethodBaseFactory and MethodInvoker do.
            var methodInfo = new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.DocumentLine>, global::System.Guid>
            {
                // MethodInvoker forwards to __Invoke_IApiHub_76_DocumentLine_UpdateAsync. Because
                // the AddAsync and UpdateAsync delegate types are identical, swapping their
                // invokers would still compile, so the correct pairing rests on the helper names
                // alone.
                Name = "DocumentLine_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_76,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub)
                    .GetMethod("DocumentLine_UpdateAsync", 
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, 
                        null, 
                        new global::System.Type[] { typeof(global::Shared.Common.Entities.DocumentLine) }, 
                        null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.DocumentLine>(default, 1, 1UL),
                MethodInvoker = static (ref api, ref state) => __Invoke_IApiHub_76_DocumentLine_UpdateAsync(ref api, ref state),
            };

            // The shape is returned as the IMethodShape interface, so callers see only the
            // abstraction.
            return methodInfo;
        }

        /// <summary>
        /// Builds the parameter shape for DocumentLine_UpdateAsync's single document argument.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_76()
        {
            // The array has one entry, consistent with the count 1 in the UpdateAsync state
            // constructor.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Shared.Common.Entities.DocumentLine>, global::Shared.Common.Entities.DocumentLine>
                {
                    // The flags match the AddAsync parameter: Position 0, required and
                    // non-nullable. Its ReflectionInfoFactory looks up DocumentLine_UpdateAsync,
                    // so the ParameterInfo it returns belongs to that method and not to AddAsync.
                    Position = 0,
                    Name = "document",
                    ParameterType = DocumentLine,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Shared.Common.Entities.DocumentLine),
                    Getter = static (ref arg) => __Object_76_DocumentLine_UpdateAsync_Arg0(ref arg),
                    Setter = static (ref arg, value) => __Object_76_DocumentLine_UpdateAsync_Arg0_Set(ref arg, value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub)
                        .GetMethod("DocumentLine_UpdateAsync", 
                            global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, 
                            null, 
                            new global::System.Type[] { typeof(global::Shared.Common.Entities.DocumentLine) }, 
                            null)?.GetParameters()[0]
                }
            };

        }

        /// <summary>
        /// Builds the shape for DocumentLineAllocation_GetByDocumentLineIdAsync, which takes a Guid
        /// and a string array and yields a List&lt;DocumentLineAllocation&gt;.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_77_DocumentLineAllocation_GetByDocumentLineIdAsync()
        {
            // Uses the same (Guid, string[]) state layout as DocumentLine_GetByDocumentIdAsync.
            // The two methods are told apart by name and invoker, not by state type.
            var methodInfo = new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentLineAllocation>>
            {
                // Count 2 with mask 1UL again marks only Position 0, documentLineId, matching the
                // IsRequired flags set in __CreateMethodParameters_IApiHub_77.
                Name = "DocumentLineAllocation_GetByDocumentLineIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_DocumentLineAllocation,
                ParametersFactory = __CreateMethodParameters_IApiHub_77,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub)
                    .GetMethod("DocumentLineAllocation_GetByDocumentLineIdAsync", 
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, 
                        null, 
                        new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) }, 
                        null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>(default, 2, 1UL),
                MethodInvoker = static (ref api, ref state) => __Invoke_IApiHub_77_DocumentLineAllocation_GetByDocumentLineIdAsync(ref api, ref state),
            };

            // As with the other builders here, no delegate in the shape is invoked before the
            // shape is returned.
            return methodInfo;
        }

        /// <summary>
        /// Builds the parameter shapes for DocumentLineAllocation_GetByDocumentLineIdAsync over the
        /// (Guid, string[]) state.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_77()
        {
            // Entries are in Position order so that each index into GetParameters() lines up with
            // its shape.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>
                {
                    // documentLineId is required and non-nullable with no default; it is the slot
                    // that bit 0 of the 1UL mask refers to.
                    Position = 0,
                    Name = "documentLineId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => __Object_77_DocumentLineAllocation_GetByDocumentLineIdAsync_Arg0(ref arg),
                    Setter = static (ref arg, value) => __Object_77_DocumentLineAllocation_GetByDocumentLineIdAsync_Arg0_Set(ref arg, value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub)
                        .GetMethod("DocumentLineAllocation_GetByDocumentLineIdAsync", 
                            global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, 
                            null, 
                            new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) }, 
                            null)?.GetParameters()[0]
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.String[]>
                {
                    // includes mirrors the includes parameter of
                    // DocumentLine_GetByDocumentIdAsync: optional, with a null default and no
                    // non-nullable flag, stored in the second tuple element.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.String[]),
                    Getter = static (ref arg) => __Object_77_DocumentLineAllocation_GetByDocumentLineIdAsync_Arg1(ref arg),
                    Setter = static (ref arg, value) => __Object_77_DocumentLineAllocation_GetByDocumentLineIdAsync_Arg1_Set(ref arg, value),
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub)
                        .GetMethod("DocumentLineAllocation_GetByDocumentLineIdAsync", 
                            global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, 
                            null, 
                            new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) }, 
                            null)?.GetParameters()[1]
                }
            };

        }

        /// <summary>
        /// Builds the shape for DocumentType_GetAllAsync, which takes a string, a
        /// DocumentTypeFilter, a string array and a bool and yields a List&lt;DocumentType&gt;.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_78_DocumentType_GetAllAsync()
        {
            // The state tuple holds all four arguments in Position order. In the default tuple,
            // the bool slot starts as false and the three reference-type slots start as null.
            var methodInfo = new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Shared.Common.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::Shared.Common.Filters.DocumentTypeFilter, global::System.String[], bool)>, global::System.Collections.Generic.List<global::Shared.Common.Entities.DocumentType>>
            {
                // ArgumentStateConstructor passes count 4 and mask 0UL, which has no bit set, so
                // unlike the other shapes here no position is flagged in the mask. The reflection
                // lookup lists all four types, so it matches only the overload with exactly that
                // parameter list.
                Name = "DocumentType_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_DocumentType,
                ParametersFactory = __CreateMethodParameters_IApiHub_78,
                MethodBaseFactory = static () => typeof(global::Shared.Common.Interfaces.IApiHub)
                    .GetMethod("DocumentType_GetAllAsync", 
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, 
                        null, 
                        new global::System.Type[] { typeof(global::System.String), typeof(global::Shared.Common.Filters.DocumentTypeFilter), typeof(global::System.String[]), typeof(bool) }, 
                        null),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::Shared.Common.Filters.DocumentTypeFilter, global::System.String[], bool)>(default, 4, 0UL),
                MethodInvoker = static (ref api, ref state) => __Invoke_IApiHub_78_DocumentType_GetAllAsync(ref api, ref state),
            };

            // The shape is returned without invoking any of its delegates;
            // __CreateMethodParameters_IApiHub_78 is only referenced here, not called.
            return methodInfo;
        }

    }
}
