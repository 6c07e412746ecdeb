/*
 * Describes, for the PolyType library, the shapes of three types in Shared.Common: a parameterless
 * constructor shape for Terminal, a full object shape for TerminalDocumentTemplateRule with
 * fourteen property shapes and a constructor shape, and an object shape for TerminalFilter. Each
 * public shape property returns its cached field when that field is set; otherwise it builds the
 * shape and hands it, with a reference to the field, to __Init_Singleton. Object shapes receive
 * their property and constructor builders as delegates. Those builders point back to the cached
 * shape through the public property, and to sibling shape properties such as Nullable_Guid, String
 * and Terminal for member types. Reflection objects are looked up only when their factory lambdas
 * are invoked.
 */
namespace PolyType.SourceGenerator
{
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the constructor shape for Terminal, reached through that shape's constructor
        /// factory. It follows the same pattern as __CreateConstructor_TerminalDocumentTemplateRule
        /// further down, differing only in the target type.
        /// </summary>
        private IConstructorShape __CreateConstructor_Terminal()
        {
            // EmptyArgumentState as the argument-state type marks a constructor that takes no
            // parameters, so instances come only from DefaultConstructor and no per-argument state
            // is collected.
            return new SourceGenConstructorShape<global::Shared.Common.Entities.Terminal, EmptyArgumentState>(
            )
            {
                // The cast from ITypeShape to IObjectTypeShape succeeds only because the Terminal
                // property yields an object shape; a different shape kind there would make this
                // line throw InvalidCastException.
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.Terminal>)Terminal,
                DefaultConstructor = static () => new global::Shared.Common.Entities.Terminal(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.Terminal).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// On first read the field is null, so __Create_TerminalDocumentTemplateRule runs before
        /// __Init_Singleton receives the field by reference. Later reads return the field directly.
        /// If two threads read while the field is still null, each of them builds a shape, because
        /// creation happens before __Init_Singleton is called.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule> TerminalDocumentTemplateRule => __TerminalDocumentTemplateRule ?? __Init_Singleton(ref __TerminalDocumentTemplateRule, __Create_TerminalDocumentTemplateRule());

        /// <summary>
        /// Creates the object shape for TerminalDocumentTemplateRule. It wires in the two builders
        /// below as delegates rather than as finished arrays.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule> __Create_TerminalDocumentTemplateRule()
        {
            // The empty argument list followed by an object initializer means every piece of
            // configuration is supplied through init-style property assignments.
            var typeShape = new SourceGenObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>(
            )
            {
                // These method groups are stored, not called here. The property array and
                // constructor shape are therefore not built while this shape is being created, and
                // the builders can read the TerminalDocumentTemplateRule property without
                // re-entering this method for DeclaringType.
                PropertiesFactory = __CreateProperties_TerminalDocumentTemplateRule,
                ConstructorFactory = __CreateConstructor_TerminalDocumentTemplateRule,
            };
            // Set after the initializer, so the shape keeps a reference to the provider that built
            // it.
            typeShape.Provider = this;
            // The returned shape is what the TerminalDocumentTemplateRule property caches. It is
            // also what every DeclaringType cast below converts to IObjectTypeShape.
            return typeShape;
        }

        /// <summary>
        /// Returns a new array on each call, with fourteen property shapes in Position order 0 to
        /// 13. The entity's own members come first. Id, CreatedByUserId, UpdatedByUserId,
        /// CreatedAt, UpdatedAt and IsDeleted follow at positions 8 to 13, and their reflection
        /// lookups go to BaseDbEntity.
        /// </summary>
        private IPropertyShape[] __CreateProperties_TerminalDocumentTemplateRule()
        {
            // Each element pairs a static getter and setter, which take the instance by ref, with
            // flags for accessor visibility and nullability. Entries without IsGetterNonNullable
            // and IsSetterNonNullable, such as the Nullable<Guid> properties, are treated as
            // accepting null.
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Nullable<global::System.Guid>>(
                )
                {
                    // The first three argument types of GetProperty (name, binding flags, null
                    // binder) pick the member. The return type argument, Nullable<Guid>, together
                    // with Type.EmptyTypes, restricts the match to a non-indexed TerminalId of
                    // exactly that type; a type mismatch makes the lookup return null.
                    Position = 0,
                    Name = "TerminalId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>)TerminalDocumentTemplateRule,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.TerminalId,
                    Setter = static (ref obj, value) => obj.TerminalId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("TerminalId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Nullable<global::System.Guid>>(
                )
                {
                    // Same layout as TerminalId at Position 0. It reuses the shared Nullable_Guid
                    // shape rather than building a new one per property.
                    Position = 1,
                    Name = "DocumentTypeId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>)TerminalDocumentTemplateRule,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.DocumentTypeId,
                    Setter = static (ref obj, value) => obj.DocumentTypeId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("DocumentTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, string>(
                )
                {
                    // The setter's null-forgiving operator only silences the compiler's nullable
                    // warning and adds no runtime check. The non-nullable flags, not the setter,
                    // record that Report is treated as a non-null string.
                    Position = 2,
                    Name = "Report",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>)TerminalDocumentTemplateRule,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Report,
                    Setter = static (ref obj, value) => obj.Report = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("Report", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, string>(
                )
                {
                    // Mirrors Report: a string property marked non-nullable for both getter and
                    // setter, whose setter uses value! without checking for null.
                    Position = 3,
                    Name = "Printer",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>)TerminalDocumentTemplateRule,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Printer,
                    Setter = static (ref obj, value) => obj.Printer = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("Printer", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Nullable<global::System.Guid>>(
                )
                {
                    // Shares the Nullable_Guid shape with TerminalId, DocumentTypeId and Id. It
                    // stays nullable, so no non-nullable flags are set.
                    Position = 4,
                    Name = "PrinterTerminalId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>)TerminalDocumentTemplateRule,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.PrinterTerminalId,
                    Setter = static (ref obj, value) => obj.PrinterTerminalId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("PrinterTerminalId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, int>(
                )
                {
                    // NumCopies is an int, a value type that cannot hold null, which is why both
                    // non-nullable flags are true. The int shape comes from the provider's Int32
                    // property.
                    Position = 5,
                    Name = "NumCopies",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>)TerminalDocumentTemplateRule,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.NumCopies,
                    Setter = static (ref obj, value) => obj.NumCopies = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("NumCopies", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::Shared.Common.Entities.DocumentType>(
                )
                {
                    // The setter uses value! for DocumentType, yet neither non-nullable flag is
                    // set. The nullability recorded in this shape is therefore "may be null",
                    // whatever the forgiving operator suggests.
                    Position = 6,
                    Name = "DocumentType",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>)TerminalDocumentTemplateRule,
                    PropertyType = DocumentType,
                    Getter = static (ref obj) => obj.DocumentType,
                    Setter = static (ref obj, value) => obj.DocumentType = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("DocumentType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.DocumentType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::Shared.Common.Entities.Terminal>(
                )
                {
                    // Its PropertyType points at the Terminal shape, so this entry links
                    // TerminalDocumentTemplateRule to Terminal's shape, including the constructor
                    // shape built by __CreateConstructor_Terminal. The setter has no forgiving
                    // operator, consistent with the missing non-nullable flags.
                    Position = 7,
                    Name = "PrinterTerminal",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>)TerminalDocumentTemplateRule,
                    PropertyType = Terminal,
                    Getter = static (ref obj) => obj.PrinterTerminal,
                    Setter = static (ref obj, value) => obj.PrinterTerminal = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetProperty("PrinterTerminal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Terminal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Nullable<global::System.Guid>>(
                )
                {
                    // From here on, MemberInfoFactory queries typeof(BaseDbEntity) instead of the
                    // entity type. The name, binding flags and return type must therefore match
                    // the declaration on BaseDbEntity.
                    Position = 8,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>)TerminalDocumentTemplateRule,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Nullable<global::System.Guid>>(
                )
                {
                    // Like Id, this is looked up on BaseDbEntity and shares the Nullable_Guid
                    // shape.
                    Position = 9,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>)TerminalDocumentTemplateRule,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.Nullable<global::System.Guid>>(
                )
                {
                    // Same pattern as CreatedByUserId, at the next Position.
                    Position = 10,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>)TerminalDocumentTemplateRule,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.DateTime>(
                )
                {
                    // DateTime is a value type, so both non-nullable flags are set. The reflection
                    // lookup still targets BaseDbEntity.
                    Position = 11,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>)TerminalDocumentTemplateRule,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, global::System.DateTime>(
                )
                {
                    // Mirrors CreatedAt, with the DateTime shape shared between the two.
                    Position = 12,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>)TerminalDocumentTemplateRule,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, bool>(
                )
                {
                    // The last entry, Position 13, closes the array; a new property appended later
                    // would take Position 14. A bool cannot be null, hence the non-nullable flags.
                    Position = 13,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>)TerminalDocumentTemplateRule,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Supplies the parameterless constructor shape used when a TerminalDocumentTemplateRule
        /// must be created with no arguments. Its result depends on nothing but the cached
        /// declaring-type shape.
        /// </summary>
        private IConstructorShape __CreateConstructor_TerminalDocumentTemplateRule()
        {
            // As for Terminal, EmptyArgumentState signals that no arguments are gathered before
            // construction.
            return new SourceGenConstructorShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule, EmptyArgumentState>(
            )
            {
                // DefaultConstructor calls new directly. MethodBaseFactory searches public and
                // non-public instance constructors with Type.EmptyTypes and yields null if no
                // parameterless constructor exists; IsPublic records that the one used here is
                // public.
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.TerminalDocumentTemplateRule>)TerminalDocumentTemplateRule,
                DefaultConstructor = static () => new global::Shared.Common.Entities.TerminalDocumentTemplateRule(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.TerminalDocumentTemplateRule).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Uses the same cache-or-create pattern as TerminalDocumentTemplateRule, with the
        /// __TerminalFilter field as the cache slot.
        /// </summary>
        public ITypeShape<global::Shared.Common.Filters.TerminalFilter> TerminalFilter => __TerminalFilter ?? __Init_Singleton(ref __TerminalFilter, __Create_TerminalFilter());

        /// <summary>
        /// Builds the object shape for Shared.Common.Filters.TerminalFilter in the same two-factory
        /// arrangement as the entity shape above.
        /// </summary>
        private ITypeShape<global::Shared.Common.Filters.TerminalFilter> __Create_TerminalFilter()
        {
            // Like the other object shapes, it is configured only through the initializer that
            // follows.
            var typeShape = new SourceGenObjectTypeShape<global::Shared.Common.Filters.TerminalFilter>(
            )
            {
                // __CreateProperties_TerminalFilter and __CreateConstructor_TerminalFilter are
                // stored as delegates and are not invoked here.
                PropertiesFactory = __CreateProperties_TerminalFilter,
                ConstructorFactory = __CreateConstructor_TerminalFilter,
            };
            // Links the new shape back to this provider before it is returned and cached.
            typeShape.Provider = this;
            // The caller, the TerminalFilter property, passes this result to __Init_Singleton
            // together with the __TerminalFilter field.
            return typeShape;
        }
    }
}
