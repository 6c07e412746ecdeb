/*
 * Describes the DocumentLease type to the PolyType shape model, and starts the lazily cached shape
 * for DocumentLine. The property shapes read a finished DocumentLease through getters. The
 * constructor shape creates a SmallArgumentState around a four-field tuple. The parameter shapes'
 * setters fill that tuple by reference, and ParameterizedConstructor then copies the tuple into a
 * new DocumentLease. The two lists must agree on names, positions and types, because the tuple
 * fields, the argument mask bits and the Position values are all matched by index.
 */
namespace PolyType.SourceGenerator
{
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using System;
    using System.Reflection;

    /// <inheritdoc cref="ITypeShapeProvider"/>
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds four property shapes in the order DocumentId, SessionId, TerminalId, ExpiresAt,
        /// with positions 0 to 3. Each one casts this provider's DocumentLease shape to
        /// IObjectTypeShape, so that shape must be an object shape or the cast throws
        /// InvalidCastException.
        /// </summary>
        private IPropertyShape[] __CreateProperties_DocumentLease()
        {
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLease, global::System.Guid>
                {
                    // MemberInfoFactory defers the reflection lookup until it is asked for. It
                    // matches on name, on return type and on an empty index-parameter list, so it
                    // finds only a non-indexed property of exactly that type. Type.GetProperty
                    // returns null if nothing matches.
                    Position = 0,
                    Name = "DocumentId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLease>)DocumentLease,
                    PropertyType = Guid,
                    Getter = static (ref obj) => obj.DocumentId,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty("DocumentId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLease, string>
                {
                    // SessionId is the only reference-typed member here. IsGetterNonNullable marks
                    // its getter as declared to return a non-null string.
                    Position = 1,
                    Name = "SessionId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLease>)DocumentLease,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.SessionId,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty("SessionId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLease, global::System.Guid>
                {
                    // TerminalId reuses the same Guid shape as DocumentId. Each property gets its
                    // own getter and lookup, so the two values never share a slot.
                    Position = 2,
                    Name = "TerminalId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLease>)DocumentLease,
                    PropertyType = Guid,
                    Getter = static (ref obj) => obj.TerminalId,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty("TerminalId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.DocumentLease, global::System.DateTimeOffset>
                {
                    // ExpiresAt is the last position, 3. Adding a property after it means
                    // extending the tuple and the argument mask in the constructor shape below as
                    // well.
                    Position = 3,
                    Name = "ExpiresAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLease>)DocumentLease,
                    PropertyType = DateTimeOffset,
                    Getter = static (ref obj) => obj.ExpiresAt,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty("ExpiresAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.DateTimeOffset), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes construction as a parameterless constructor followed by member initialization,
        /// with the four values staged in a value tuple. ParametersFactory is passed as a method
        /// group, so the parameter shapes are built only when first requested.
        /// </summary>
        private IConstructorShape __CreateConstructor_DocumentLease()
        {
            return new SourceGenConstructorShape<global::Shared.Common.Entities.DocumentLease, SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)>>
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.DocumentLease>)DocumentLease,
                ParametersFactory = __CreateConstructorParameters_DocumentLease,
                ArgumentStateConstructor = static () => new(default, 4, (1ul << 0) | (1ul << 1) | (1ul << 2) | (1ul << 3)),
                ParameterizedConstructor = static (ref state) => new global::Shared.Common.Entities.DocumentLease
                {
                    // Reads each tuple field and assigns it in an object initializer, so the type
                    // must have settable or init-only members with these names. MethodBaseFactory
                    // matches this by looking up the constructor with Type.EmptyTypes.
                    DocumentId = state.Arguments.DocumentId,
                    SessionId = state.Arguments.SessionId,
                    TerminalId = state.Arguments.TerminalId,
                    ExpiresAt = state.Arguments.ExpiresAt,
                },
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Builds the parameter shapes whose Position values line up with the tuple fields and the
        /// mask bits of the argument state. Each Setter writes through a ref to the state, so a
        /// value set here is what ParameterizedConstructor later reads.
        /// </summary>
        private IParameterShape[] __CreateConstructorParameters_DocumentLease()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)>, global::System.Guid>
                {
                    // ReflectionInfoFactory returns the property, not a constructor parameter,
                    // because Kind is MemberInitializer and the value is applied as a member
                    // assignment.
                    Position = 0,
                    Name = "DocumentId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref obj) => obj.Arguments.DocumentId,
                    Setter = static (ref obj, value) => obj.Arguments.DocumentId = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty("DocumentId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)>, string>
                {
                    // Unlike the other three, this parameter carries a DefaultValue of
                    // default(string), which is null, while it is also marked IsRequired and
                    // IsNonNullable.
                    Position = 1,
                    Name = "SessionId",
                    ParameterType = String,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = static (ref obj) => obj.Arguments.SessionId,
                    Setter = static (ref obj, value) => obj.Arguments.SessionId = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty("SessionId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)>, global::System.Guid>
                {
                    // The Setter targets Arguments.TerminalId by name. Reordering the tuple fields
                    // keeps this binding but breaks the Position-to-bit correspondence unless the
                    // mask and positions are updated too.
                    Position = 2,
                    Name = "TerminalId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref obj) => obj.Arguments.TerminalId,
                    Setter = static (ref obj, value) => obj.Arguments.TerminalId = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty("TerminalId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid DocumentId, string SessionId, global::System.Guid TerminalId, global::System.DateTimeOffset ExpiresAt)>, global::System.DateTimeOffset>
                {
                    // The ExpiresAt parameter is a DateTimeOffset, a value type. Its default tuple
                    // value stays in place until the setter runs.
                    Position = 3,
                    Name = "ExpiresAt",
                    ParameterType = DateTimeOffset,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref obj) => obj.Arguments.ExpiresAt,
                    Setter = static (ref obj, value) => obj.Arguments.ExpiresAt = value,
                    ReflectionInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentLease).GetProperty("ExpiresAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::System.DateTimeOffset), global::System.Type.EmptyTypes, null),
                },
            };
        }

        /// <inheritdoc/>
        public ITypeShape<global::Shared.Common.Entities.DocumentLine> DocumentLine => __DocumentLine ?? __Init_Singleton(ref __DocumentLine, __Create_DocumentLine());

        /// <summary>
        /// Creates the object shape for DocumentLine. Both factories are passed as method groups,
        /// so its properties and constructor are built only when the shape asks for them. Provider
        /// set to this lets nested type lookups resolve through this same provider.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.DocumentLine> __Create_DocumentLine()
        {
            return new SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentLine>()
            {
                PropertiesFactory = __CreateProperties_DocumentLine,
                ConstructorFactory = __CreateConstructor_DocumentLine,
                Provider = this,
            };
        }

    }
}
