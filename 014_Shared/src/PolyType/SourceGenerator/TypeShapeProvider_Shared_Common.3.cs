/*
 * Describes two shared request and result types to PolyType, using compiled lambdas rather than
 * reflection to read and write values. For the update request it supplies three member-initializer
 * parameter shapes that write Boms, Locations and Terminals into a three-slot argument tuple. For
 * the update result it builds an object shape whose property and constructor factories expose
 * three Guid lists and rebuild the record through its three-argument constructor. Each type shape
 * is cached in a backing field and created on first access, and nested shapes reach back to it
 * through the public property. The same lazy pattern starts a shape for CollectionSetFilter of
 * Guid.
 */
#pragma warning disable CS0219, CS0162, CS8774, CS9270

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the parameters used when the update request is filled through member initializers
        /// rather than constructor arguments. All three shapes share one argument-state type, a
        /// SmallArgumentState over a tuple of the three patch lists, so Position 0, 1 and 2 map to
        /// Item1, Item2 and Item3. Reordering the tuple means changing every getter and setter
        /// here. None of these shapes sets IsRequired, unlike the result's constructor parameters
        /// below.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_JalmeRelPackagingPrintSettingsUpdateRequest()
        {
            // Each call allocates new shape objects; nothing in this method caches them.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)>, global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>>()
                {
                    // Boms uses the first tuple slot. The setter applies the null-forgiving
                    // operator, so it stores whatever value it receives and does no null check of
                    // its own, even though IsNonNullable is true. ReflectionInfoFactory finds the
                    // property by name, by instance binding that includes non-public members, and
                    // by its exact List type with no index parameters, and returns null if nothing
                    // matches.
                    Position = 0,
                    Name = "Boms",
                    ParameterType = List_BomPatch,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref h) => h.Arguments.Item1,
                    Setter = static (ref h, value) => h.Arguments.Item1 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest).GetProperty("Boms", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)>, global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>>()
                {
                    // Same layout as Boms, bound to the Locations property; the tuple item number
                    // is always Position plus one, so 1 pairs with Item2.
                    Position = 1,
                    Name = "Locations",
                    ParameterType = List_LocationPatch,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref h) => h.Arguments.Item2,
                    Setter = static (ref h, value) => h.Arguments.Item2 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest).GetProperty("Locations", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>, global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)>, global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>>()
                {
                    // Last slot: Position 2 pairs with Item3 and the Terminals property, typed by
                    // the provider's List_TerminalPatch shape.
                    Position = 2,
                    Name = "Terminals",
                    ParameterType = List_TerminalPatch,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref h) => h.Arguments.Item3,
                    Setter = static (ref h, value) => h.Arguments.Item3 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest).GetProperty("Terminals", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>), global::System.Type.EmptyTypes, null),
                },
            };
        }

        /// <summary>
        /// Type shape for <see cref="global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult"/>.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult> JalmeRelPackagingPrintSettingsUpdateResult => __JalmeRelPackagingPrintSettingsUpdateResult ?? this.__Init_Singleton(ref __JalmeRelPackagingPrintSettingsUpdateResult, __Create_JalmeRelPackagingPrintSettingsUpdateResult());
        /// <summary>
        /// Reached only from the public property above while its backing field is null; that
        /// property passes this new shape and the field by reference to __Init_Singleton and
        /// returns the result. Once the field holds a value, the property returns it without
        /// calling this method.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult> __Create_JalmeRelPackagingPrintSettingsUpdateResult()
        {
            // The factories are assigned as method groups, not invoked, so properties and
            // constructor are built only when requested. This order matters: those factories read
            // the JalmeRelPackagingPrintSettingsUpdateResult property for their DeclaringType. If
            // they ran here, that property would still find its backing field null and start
            // another creation.
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>
            {
                PropertiesFactory = __CreateProperties_JalmeRelPackagingPrintSettingsUpdateResult,
                ConstructorFactory = __CreateConstructor_JalmeRelPackagingPrintSettingsUpdateResult,
                IsRecordType = true,
            };
            // Provider is set before returning, so the shape already points back to this provider
            // when __Init_Singleton receives it.
            objectShape.Provider = this;
            return objectShape;
        }

        /// <summary>
        /// Exposes the result's three Guid lists as read-only properties. Each has a getter, a null
        /// Setter and IsSetterPublic false, so the values can be supplied only through the
        /// constructor shape below.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_JalmeRelPackagingPrintSettingsUpdateResult()
        {
            // Positions 0 to 2 follow the constructor's parameter order, so each property lines up
            // with the argument at the same index.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // DeclaringType casts the lazily created shape to IObjectTypeShape. The cast
                    // holds because the create method builds a SourceGenObjectTypeShape.
                    // MemberInfoFactory returns null when no property of that name and exact List
                    // of Guid type exists.
                    Position = 0,
                    Name = "UpdatedProductIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>)JalmeRelPackagingPrintSettingsUpdateResult,
                    PropertyType = List_Guid,
                    Getter = static (ref obj) => obj.UpdatedProductIds,
                    Setter = null,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetProperty("UpdatedProductIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = false,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = false,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // All three properties share the provider's List_Guid shape because they have
                    // the same List of Guid type.
                    Position = 1,
                    Name = "UpdatedLocationIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>)JalmeRelPackagingPrintSettingsUpdateResult,
                    PropertyType = List_Guid,
                    Getter = static (ref obj) => obj.UpdatedLocationIds,
                    Setter = null,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetProperty("UpdatedLocationIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = false,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = false,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // IsGetterNonNullable is true and IsSetterNonNullable false, so only the read
                    // side is declared non-null, which matches a property with no setter.
                    Position = 2,
                    Name = "UpdatedTerminalIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>)JalmeRelPackagingPrintSettingsUpdateResult,
                    PropertyType = List_Guid,
                    Getter = static (ref obj) => obj.UpdatedTerminalIds,
                    Setter = null,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetProperty("UpdatedTerminalIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = false,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = false,
                },
            };
        }

        /// <summary>
        /// Describes how the result is built from collected arguments. The argument state holds one
        /// tuple slot per parameter, and the parameter setters below write into those slots.
        /// ParameterizedConstructor then passes Item1, Item2 and Item3 positionally to the
        /// three-list constructor. MethodBaseFactory looks that constructor up by its exact
        /// parameter types, including non-public ones, and yields null if none matches.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_JalmeRelPackagingPrintSettingsUpdateResult()
        {
            // The state starts from default, so every list slot is null until set. The 3 matches
            // the three parameter shapes, and 7UL has bits 0, 1 and 2 set, the positions of the
            // three parameters marked IsRequired.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>)>>
            {
                // Because ConstructorFactory is only a delegate, this lookup runs when the factory
                // is invoked, not while the object shape is being built.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>)JalmeRelPackagingPrintSettingsUpdateResult,
                ParametersFactory = __CreateConstructorParameters_JalmeRelPackagingPrintSettingsUpdateResult,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>)>(default, 3, 7UL),
                ParameterizedConstructor = static (ref s) => new global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult(s.Arguments.Item1, s.Arguments.Item2, s.Arguments.Item3),
                MethodBaseFactory = () => typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>) }, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// All of these are MethodParameter and IsRequired, unlike the request's member-initializer
        /// parameters. Each getter and setter targets the tuple item numbered Position plus one.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_JalmeRelPackagingPrintSettingsUpdateResult()
        {
            // Each ReflectionInfoFactory repeats the constructor lookup and takes GetParameters at
            // the index equal to Position. The null-conditional operator yields null instead of
            // throwing when no constructor matches.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // A value for UpdatedProductIds set here lands in Item1 and becomes the
                    // constructor's first argument.
                    Position = 0,
                    Name = "UpdatedProductIds",
                    ParameterType = List_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref h) => h.Arguments.Item1,
                    Setter = static (ref h, value) => h.Arguments.Item1 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>) }, null)?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // Position 1, Item2 and GetParameters()[1] must change together if the
                    // constructor's parameters are reordered.
                    Position = 1,
                    Name = "UpdatedLocationIds",
                    ParameterType = List_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref h) => h.Arguments.Item2,
                    Setter = static (ref h, value) => h.Arguments.Item2 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>) }, null)?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    // With positions 0 to 2 all required, each set bit of the 7UL value in the
                    // argument state corresponds to one of these three shapes.
                    Position = 2,
                    Name = "UpdatedTerminalIds",
                    ParameterType = List_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref h) => h.Arguments.Item3,
                    Setter = static (ref h, value) => h.Arguments.Item3 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>) }, null)?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Type shape for <see cref="global::Shared.Common.Common.CollectionSetFilter{T}"/> where <c>T</c> is <see cref="global::System.Guid"/>.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Common.CollectionSetFilter<global::System.Guid>> CollectionSetFilter_Guid => __CollectionSetFilter_Guid ?? this.__Init_Singleton(ref __CollectionSetFilter_Guid, __Create_CollectionSetFilter_Guid());
        /// <summary>
        /// Same pattern as the result shape: reached lazily through its public property, with the
        /// factories passed as delegates rather than called.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Common.CollectionSetFilter<global::System.Guid>> __Create_CollectionSetFilter_Guid()
        {
            // Also marked IsRecordType. Its properties and constructor come from
            // __CreateProperties_CollectionSetFilter_Guid and
            // __CreateConstructor_CollectionSetFilter_Guid, which run only when requested.
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Common.CollectionSetFilter<global::System.Guid>>
            {
                PropertiesFactory = __CreateProperties_CollectionSetFilter_Guid,
                ConstructorFactory = __CreateConstructor_CollectionSetFilter_Guid,
                IsRecordType = true,
            };
            // Provider is assigned before returning, so the shape refers to this provider as soon
            // as __Init_Singleton receives it.
            objectShape.Provider = this;
            return objectShape;
        }
    }
}
