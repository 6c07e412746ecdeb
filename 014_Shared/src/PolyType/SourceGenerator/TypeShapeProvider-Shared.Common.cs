/*
 * Describes two entity types to PolyType as object shapes: DocumentStatus and
 * DocumentStatusChange. For DocumentStatus, one method builds an ordered array of property shapes,
 * each pairing a static getter (and usually a setter) with a lazy reflection lookup of the member.
 * A second method builds a constructor shape that creates the object through its parameterless
 * constructor. A consumer can create an instance with that constructor and then assign values
 * through the property setters. DocumentStatusChange is exposed through a property that builds its
 * shape on first access and caches it in a backing field through __Init_Singleton. Every shape
 * links back to this provider and reuses the primitive shapes it exposes, such as String,
 * Nullable_Guid, DateTime and Boolean.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Lists the DocumentStatus properties by Position from 0 to 8. Code, Description and Color
        /// come first, and their reflection lookups target DocumentStatus. The last six are looked
        /// up on BaseDbEntity instead, which makes them inherited members. Consumers that walk
        /// properties in order see this sequence, so inserting an entry means renumbering every
        /// Position after it.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentStatus()
        {
            // Each call allocates a new array and new shape objects. Nothing in this method reuses
            // earlier results.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, string>
                {
                    // Code is a non-nullable string. Both nullability flags are true, so consumers
                    // treat null as invalid in both directions. The null-forgiving operator in the
                    // setter only silences the compiler warning; it does not reject null at
                    // runtime. The MemberInfoFactory is a delegate, so the reflection call runs
                    // only when a consumer asks for member info. It matches a property named
                    // exactly "Code" of type string with no index parameters, whether public or
                    // not.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = String,
                    Getter = static obj => obj.Code,
                    Setter = static (ref obj, value) => obj.Code = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatus).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, string>
                {
                    // Description uses the same pattern as Code. It has a public getter and
                    // setter, and both are marked non-nullable.
                    Position = 1,
                    Name = "Description",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = String,
                    Getter = static obj => obj.Description,
                    Setter = static (ref obj, value) => obj.Description = value!,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatus).GetProperty("Description", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, string>
                {
                    // Color has a getter but no Setter, and no setter flags are set. Through this
                    // shape the property is read-only: consumers can serialize it, but they cannot
                    // assign it when filling a new instance.
                    Position = 2,
                    Name = "Color",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = String,
                    Getter = static obj => obj.Color,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatus).GetProperty("Color", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, global::System.Guid?>
                {
                    // Id is a Guid? value. The nullability flags are left unset because null is a
                    // legal value here. The reflection lookup targets BaseDbEntity with
                    // typeof(Guid?) as the exact property type. If the declared type changed to
                    // plain Guid, GetProperty would return null.
                    Position = 3,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, global::System.Guid?>
                {
                    // CreatedByUserId follows the same pattern as Id. It is a nullable Guid with a
                    // public getter and setter, and it is looked up on BaseDbEntity.
                    Position = 4,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, global::System.Guid?>
                {
                    // UpdatedByUserId mirrors CreatedByUserId exactly. Only the name and Position
                    // (5) differ.
                    Position = 5,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, global::System.DateTime>
                {
                    // CreatedAt is a non-nullable DateTime and uses the shared DateTime shape.
                    // Both nullability flags are true because a value type cannot hold null.
                    Position = 6,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = DateTime,
                    Getter = static obj => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, global::System.DateTime>
                {
                    // UpdatedAt repeats the CreatedAt pattern at Position 7. The reflection lookup
                    // also targets BaseDbEntity.
                    Position = 7,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = DateTime,
                    Getter = static obj => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.DocumentStatus, bool>
                {
                    // IsDeleted is the last entry, at Position 8. It is a bool described by the
                    // shared Boolean shape and has a public, non-nullable getter and setter.
                    Position = 8,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                    PropertyType = Boolean,
                    Getter = static obj => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
        /// <summary>
        /// Describes how to create a DocumentStatus. EmptyArgumentState means the constructor takes
        /// no arguments. The object is created through DefaultConstructor, and any values then have
        /// to come from the property setters above. Color has no setter, so it keeps whatever the
        /// constructor gives it.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentStatus()
        {
            // IsPublic is true, which marks the parameterless constructor as public.
            // MethodBaseFactory looks it up lazily with Type.EmptyTypes, so only a parameterless
            // constructor matches.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.DocumentStatus, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // Casts the shared DocumentStatus shape to IObjectTypeShape so that the
                // constructor shape names its declaring object type.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.DocumentStatus>)DocumentStatus,
                DefaultConstructor = static () => new global::Shared.Common.Entities.DocumentStatus(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.DocumentStatus).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets the reflection type shape for type <see cref="global::Shared.Common.Entities.DocumentStatusChange"/>.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.DocumentStatusChange> DocumentStatusChange => __DocumentStatusChange ?? __Init_Singleton(ref __DocumentStatusChange, __Create_DocumentStatusChange());
        /// <summary>
        /// Builds the DocumentStatusChange shape that the cached property above returns. Properties
        /// and constructor are passed as method-group delegates, so they are built only when the
        /// shape asks for them, not when the shape itself is created.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.DocumentStatusChange> __Create_DocumentStatusChange() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentStatusChange>
        {
            // Provider = this ties the new shape to this provider instance.
            Provider = this,
            PropertiesFactory = __CreateProperties_DocumentStatusChange,
            ConstructorFactory = __CreateConstructor_DocumentStatusChange,
        };
    }
}
