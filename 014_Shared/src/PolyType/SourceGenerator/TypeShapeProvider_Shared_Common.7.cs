/*
 * Describes two entity types to the PolyType shape model, inside a provider class whose members
 * are spread over several partial files. The DocumentType property builds an object shape on first
 * use and caches it. That shape's property and constructor lists come from factory delegates, so
 * they are built only when something asks for them. The DocumentStatusChange factories describe
 * thirteen readable and writable properties by position, plus a parameterless constructor. Each
 * property has static getter and setter lambdas and a reflection lookup that runs only on demand.
 * The shapes point back to the provider through DeclaringType casts, which succeed only if the
 * provider's DocumentStatusChange property returns an object shape.
 */
#nullable enable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Gets the <see cref="ITypeShape"/> that describes the type <see cref="global::Shared.Common.Entities.DocumentType"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.DocumentType> DocumentType
        {
            // While the backing field is null, each read builds a fresh shape and passes it, with
            // a ref to the field, to __Init_Singleton, and the property returns what that call
            // gives back. Once the field holds a value, the null-coalescing check returns it
            // directly and no further shape is built. Note that the shape argument is evaluated
            // before __Init_Singleton runs, so a read that reaches that call always constructs one
            // shape object.
            get => __DocumentType ?? __Init_Singleton(ref __DocumentType, __Create_DocumentType());
        }

        /// <summary>
        /// Only creates the shape object and wires its factories. No property or constructor data
        /// is read here, so the cost of a first DocumentType access stays small whatever the
        /// entity's size.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.DocumentType> __Create_DocumentType()
        {
            // The object initializer sets only the two factory delegates. Every other member of
            // the shape keeps its default until the statements below run.
            var obj = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentType>
            {
                // These are method groups stored as delegates, not calls. The property array and
                // constructor shape are produced later, each time the shape invokes them.
                PropertiesFactory = __CreateProperties_DocumentType,
                ConstructorFactory = __CreateConstructor_DocumentType,
            };
            // Links the shape to the provider instance that built it, as a separate step after the
            // initializer. A shape returned without this assignment would have no provider.
            obj.Provider = this;
            return obj;
        }

        /// <summary>
        /// Each call builds a new array of thirteen new property shapes; nothing here is cached.
        /// Positions 0 to 6 are looked up on DocumentStatusChange itself, and positions 7 to 12 are
        /// looked up on BaseDbEntity. Consumers that read values by Position rely on this numbering
        /// staying contiguous from 0.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentStatusChange() => new global::PolyType.Abstractions.IPropertyShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.Guid?>
            {
                // The cast on DeclaringType reads the provider's DocumentStatusChange property
                // each time this array is built. If that property returned a shape that is not an
                // IObjectTypeShape, the cast would throw InvalidCastException. The getter and
                // setter are static lambdas that take the instance by ref and capture nothing.
                Position = 0,
                Name = "DocumentId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.DocumentId,
                Setter = static (ref obj, value) => obj.DocumentId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetProperty("DocumentId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.Guid?>
            {
                // The shape reuses the provider's shared Nullable_Guid shape, as the other Guid?
                // entries do. No nullability flags are set here, so they keep their defaults,
                // unlike the DateTime and bool entries.
                Position = 1,
                Name = "OldDocumentStatusId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.OldDocumentStatusId,
                Setter = static (ref obj, value) => obj.OldDocumentStatusId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetProperty("OldDocumentStatusId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.Guid?>
            {
                // The MemberInfoFactory calls GetProperty with the name, public and non-public
                // instance binding, return type Guid? and no index parameters. A property with the
                // same name but a different type would not match, and GetProperty then returns
                // null.
                Position = 2,
                Name = "NewDocumentStatusId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.NewDocumentStatusId,
                Setter = static (ref obj, value) => obj.NewDocumentStatusId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetProperty("NewDocumentStatusId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.DateTime>
            {
                // This is the first entry to set IsGetterNonNullable and IsSetterNonNullable,
                // because DateTime is a non-nullable value type. The same pair of flags appears
                // only on ChangedAt, CreatedAt, UpdatedAt and IsDeleted.
                Position = 3,
                Name = "ChangedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                PropertyType = DateTime,
                Getter = static (ref obj) => obj.ChangedAt,
                Setter = static (ref obj, value) => obj.ChangedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetProperty("ChangedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.Guid?>
            {
                // IsGetterPublic and IsSetterPublic are true here, as on every entry in this
                // array. Both accessors are therefore reported as public, and the static lambdas
                // access them directly without reflection.
                Position = 4,
                Name = "ChangedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.ChangedByUserId,
                Setter = static (ref obj, value) => obj.ChangedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetProperty("ChangedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::Shared.Common.Entities.DocumentStatus>
            {
                // The PropertyType here is the provider's DocumentStatus shape rather than a
                // primitive one. Describing this property therefore depends on that shape as well,
                // and the reflection lookup matches on the DocumentStatus return type.
                Position = 5,
                Name = "OldDocumentStatus",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                PropertyType = DocumentStatus,
                Getter = static (ref obj) => obj.OldDocumentStatus,
                Setter = static (ref obj, value) => obj.OldDocumentStatus = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetProperty("OldDocumentStatus", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.DocumentStatus), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::Shared.Common.Entities.DocumentStatus>
            {
                // This mirrors OldDocumentStatus at the next position. The only difference is the
                // member name used in the getter, setter and reflection lookup, so renaming one of
                // them on the entity requires matching changes in all three places.
                Position = 6,
                Name = "NewDocumentStatus",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                PropertyType = DocumentStatus,
                Getter = static (ref obj) => obj.NewDocumentStatus,
                Setter = static (ref obj, value) => obj.NewDocumentStatus = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetProperty("NewDocumentStatus", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.DocumentStatus), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.Guid?>
            {
                // From this entry on, MemberInfoFactory reflects over BaseDbEntity instead of
                // DocumentStatusChange. The getter and setter still take a DocumentStatusChange by
                // ref. This works because the lambdas compile against members reachable through
                // DocumentStatusChange, so these inherited members are listed after the type's own
                // members.
                Position = 7,
                Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.Guid?>
            {
                // Like the other inherited entries, this PropertyInfo is resolved on BaseDbEntity.
                // The returned PropertyInfo's DeclaringType is therefore that base class, not
                // DocumentStatusChange.
                Position = 8,
                Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.Guid?>
            {
                // This has the same Guid? pattern as CreatedByUserId. The only change is the
                // member name, which appears in the getter, setter and reflection lookup.
                Position = 9,
                Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.DateTime>
            {
                // CreatedAt and UpdatedAt are DateTime properties on the base class. They set the
                // non-nullable flags, like ChangedAt does.
                Position = 10,
                Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                PropertyType = DateTime,
                Getter = static (ref obj) => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, global::System.DateTime>
            {
                // UpdatedAt is the second-to-last position. Adding a property to the entity means
                // extending this array with the next Position value, 13, so the numbering stays
                // gapless.
                Position = 11,
                Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                PropertyType = DateTime,
                Getter = static (ref obj) => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatusChange, bool>
            {
                // This is the last entry. bool uses the provider's Boolean shape, and the
                // reflection lookup matches on typeof(bool), with the non-nullable flags set
                // because bool cannot be null.
                Position = 12,
                Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
                PropertyType = Boolean,
                Getter = static (ref obj) => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };
        /// <summary>
        /// Uses EmptyArgumentState because construction needs no arguments. The shape only supplies
        /// a default constructor, and values are assigned afterwards through the property setters
        /// above. A new constructor shape is created on every call.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentStatusChange() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.DocumentStatusChange, global::PolyType.SourceGenModel.EmptyArgumentState>
        { 
            // DefaultConstructor calls the parameterless constructor directly. MethodBaseFactory
            // resolves the same constructor through reflection, searching public and non-public
            // instance constructors that take no parameters. IsPublic records that this
            // constructor is public.
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>)DocumentStatusChange,
            DefaultConstructor = static () => new global::Shared.Common.Entities.DocumentStatusChange(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatusChange).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
    }
}
#nullable restore
