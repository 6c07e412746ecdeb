/*
 * Describes the shape of two entity types so PolyType can work with them without runtime
 * reflection: EggSize gets twelve property shapes and a parameterless constructor shape, and
 * Employee gets a lazily created object shape. Each shape points back to this provider's members,
 * such as EggSize, String, Decimal and the nullable shapes, for its declaring type and property
 * types, so all of them come from one provider. The property and constructor factory methods run
 * only when a shape needs its members, and they build new objects on each call. Reflection runs
 * only if a consumer asks for member metadata. The warning for missing XML comments on visible
 * members is switched off for this file and switched back on at its end.
 */
#pragma warning disable 1591

namespace PolyType.SourceGenerator
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

    /// <summary>
    /// The default <see cref="ITypeShapeProvider"/> implementation for the annotated types in assembly Shared.Common.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns a new array on each call, with entries in the order of their Position values, 0
        /// through 11. In each setter the object is passed by ref. The `value!` in the string
        /// setters only silences the nullable warning and does no null check at run time. Each
        /// MemberInfoFactory finds its PropertyInfo by name and exact property type, with no index
        /// parameters. It searches both public and non-public instance members and runs only when
        /// called.
        /// </summary>
        private IPropertyShape[] __CreateProperties_EggSize() => new IPropertyShape[]
        {
            new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, string>
            {
                // Code has both non-nullable flags set, so consumers that honour them should
                // neither read nor write null here, even though the setter itself does not check.
                Position = 0,
                Name = "Code",
                DeclaringType = EggSize,
                PropertyType = String,
                Getter = static obj => obj.Code,
                Setter = static (ref obj, value) => obj.Code = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggSize).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, string>
            {
                // Name follows the same pattern as Code: a public string getter and setter, both
                // marked non-nullable.
                Position = 1,
                Name = "Name",
                DeclaringType = EggSize,
                PropertyType = String,
                Getter = static obj => obj.Name,
                Setter = static (ref obj, value) => obj.Name = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggSize).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, string>
            {
                // Description is the last of the three non-nullable string properties, at
                // positions 0, 1 and 2.
                Position = 2,
                Name = "Description",
                DeclaringType = EggSize,
                PropertyType = String,
                Getter = static obj => obj.Description,
                Setter = static (ref obj, value) => obj.Description = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggSize).GetProperty("Description", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, decimal>
            {
                // MinWeight is a decimal, a value type, so the setter needs no null-forgiving
                // operator and both non-nullable flags are set.
                Position = 3,
                Name = "MinWeight",
                DeclaringType = EggSize,
                PropertyType = Decimal,
                Getter = static obj => obj.MinWeight,
                Setter = static (ref obj, value) => obj.MinWeight = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggSize).GetProperty("MinWeight", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, decimal?>
            {
                // The nullability flags are left out for MaxWeight, so null is accepted in both
                // directions. For example, an EggSize with MinWeight 50 and no upper bound keeps
                // MaxWeight as null.
                Position = 4,
                Name = "MaxWeight",
                DeclaringType = EggSize,
                PropertyType = Nullable_Decimal,
                Getter = static obj => obj.MaxWeight,
                Setter = static (ref obj, value) => obj.MaxWeight = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggSize).GetProperty("MaxWeight", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, string>
            {
                // Label has no Setter and no IsSetterPublic, so this shape lets it be read but
                // never assigned. Anything that fills EggSize through these shapes will skip
                // Label, even if the input carries a value for it.
                Position = 5,
                Name = "Label",
                DeclaringType = EggSize,
                PropertyType = String,
                Getter = static obj => obj.Label,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggSize).GetProperty("Label", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, Guid?>
            {
                // From here on the reflection lookup targets BaseDbEntity instead of EggSize,
                // while DeclaringType stays EggSize and the getter and setter still go through an
                // EggSize instance. Id is a nullable Guid with no non-nullable flags, so an entity
                // with no Id yet is allowed.
                Position = 6,
                Name = "Id",
                DeclaringType = EggSize,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, Guid?>
            {
                // CreatedByUserId is a nullable Guid found through BaseDbEntity, and it accepts
                // null both ways.
                Position = 7,
                Name = "CreatedByUserId",
                DeclaringType = EggSize,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, Guid?>
            {
                // UpdatedByUserId follows the same pattern as CreatedByUserId, at the next
                // position.
                Position = 8,
                Name = "UpdatedByUserId",
                DeclaringType = EggSize,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, DateTime>
            {
                // CreatedAt is a DateTime, a value type, so both non-nullable flags are set,
                // unlike the Guid? fields above.
                Position = 9,
                Name = "CreatedAt",
                DeclaringType = EggSize,
                PropertyType = DateTime,
                Getter = static obj => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, DateTime>
            {
                // UpdatedAt has the same settings as CreatedAt, one position later.
                Position = 10,
                Name = "UpdatedAt",
                DeclaringType = EggSize,
                PropertyType = DateTime,
                Getter = static obj => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.EggSize, bool>
            {
                // IsDeleted is the last entry, at position 11, which makes twelve properties in
                // all, numbered 0 to 11.
                Position = 11,
                Name = "IsDeleted",
                DeclaringType = EggSize,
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

        /// <summary>
        /// Builds a constructor shape with EmptyArgumentState, meaning that no arguments are
        /// collected before construction. The EggSize is created empty, and its values are then
        /// assigned through the property setters above, which leaves Label unset.
        /// </summary>
        private IConstructorShape __CreateConstructor_EggSize() => new SourceGenConstructorShape<global::Shared.Common.Entities.EggSize, EmptyArgumentState>
        {
            // DefaultConstructor makes a new EggSize on each call. MethodBaseFactory looks up the
            // parameterless constructor with public and non-public instance flags, and only when
            // it is asked for.
            DeclaringType = EggSize,
            DefaultConstructor = static () => new global::Shared.Common.Entities.EggSize(),
            MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.EggSize).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };

        /// <inheritdoc/>
        public ITypeShape<global::Shared.Common.Entities.Employee> Employee => __Employee ?? __Init_Singleton(ref __Employee, __Create_Employee());
        /// <summary>
        /// Builds the Employee object shape. The Employee property calls this only while the
        /// __Employee field is null, and then passes the new shape together with a ref to that
        /// field to __Init_Singleton, so later reads use the cached field. The shape's property and
        /// constructor lists are not built here; they come from the factory delegates when first
        /// needed. Provider is set to this instance so that member shapes are resolved from the
        /// same provider.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.Employee> __Create_Employee() => new SourceGenObjectTypeShape<global::Shared.Common.Entities.Employee>
        {
            // PropertiesFactory and ConstructorFactory are method groups turned into delegates, so
            // the matching __CreateProperties_Employee and __CreateConstructor_Employee methods
            // run only when the shape calls them.
            PropertiesFactory = __CreateProperties_Employee,
            ConstructorFactory = __CreateConstructor_Employee,
            Provider = this,
        };
    }
}
#pragma warning restore 1591
