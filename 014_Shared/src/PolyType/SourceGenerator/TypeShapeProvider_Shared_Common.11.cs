/*
 * Describes entity types to the PolyType shape model, so that code consuming shapes can read,
 * write and create these objects through static delegates instead of reflecting over them. The
 * EggGraderProductionSystemMapping accessor returns a cached object shape and creates it through
 * __Init_Singleton only when the field is still null. That shape holds only references to its
 * property and constructor factory methods. For EggGraderProduct, the property factory returns
 * twelve property shapes ordered by Position, and the constructor factory exposes the
 * parameterless constructor. Reflection metadata is computed only when a MemberInfoFactory or
 * MethodBaseFactory delegate is invoked.
 */
namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.ReflectionProvider;
    using global::PolyType.SourceGenModel;
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Numerics;
    using System.Text.Json;
    using System.Text.Json.Nodes;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <inheritdoc />
        public ITypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping> EggGraderProductionSystemMapping { get => __EggGraderProductionSystemMapping ?? this.__Init_Singleton(ref __EggGraderProductionSystemMapping, this.__Create_EggGraderProductionSystemMapping()); }

        /// <summary>
        /// Returns a new shape instance on every call. The accessor above caches the result in its
        /// backing field, so calling this method directly would produce a second, distinct shape
        /// for the same type.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping> __Create_EggGraderProductionSystemMapping()
        {
            return new SourceGenObjectTypeShape<global::Shared.Common.Entities.EggGraderProductionSystemMapping>
            {
                // Both factories are passed as method groups rather than called here, so no
                // property or constructor shapes are built until the object shape asks for them.
                // Provider = this links the shape to this provider instance, the one whose
                // accessors the member shapes use for their property and declaring types.
                PropertiesFactory = __CreateProperties_EggGraderProductionSystemMapping,
                ConstructorFactory = __CreateConstructor_EggGraderProductionSystemMapping,
                Provider = this,
            };
        }

        /// <summary>
        /// Builds the property list for EggGraderProduct. Each entry pairs a Name and Position with
        /// static getter and setter delegates that take the instance by ref, a property type shape
        /// from this provider, and flags for accessibility and nullability. Entries 0 to 5 are
        /// resolved by reflection on EggGraderProduct, and entries 6 to 11 on BaseDbEntity, so
        /// inherited members are included in the same list.
        /// </summary>
        private IPropertyShape[] __CreateProperties_EggGraderProduct()
        {
            // The collection expression allocates a new array on each call, so repeated calls
            // return separate arrays holding separate shape objects.
            return
            [
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Nullable<global::System.Guid>>
                {
                    // Positions run from 0 to 11 with no gaps and match array order; if an entry
                    // is inserted, the later positions must be shifted to keep that match. The
                    // DeclaringType cast throws InvalidCastException if the provider's
                    // EggGraderProduct shape is not an object shape. MemberInfoFactory calls the
                    // GetProperty overload that takes a name, flags that include NonPublic, a null
                    // binder, the exact return type and EmptyTypes. Together these select the
                    // non-indexed property of that type, or null if none matches.
                    Position = 0,
                    Name = "EggGraderId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.EggGraderId,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Nullable<global::System.Guid> value) => obj.EggGraderId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, string>
                {
                    // Unlike the Guid? entries, the getter and setter here are both flagged
                    // non-nullable. This tells shape consumers that null is not an expected value
                    // for Code. The name "Code" appears twice, once as the shape's Name and once
                    // as the reflection lookup key, so a rename must update both strings.
                    Position = 1,
                    Name = "Code",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.Code,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, string value) => obj.Code = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, string>
                {
                    // Follows the same string pattern as Code. Because Getter and Setter are
                    // compiled member accesses, renaming the entity property breaks the build
                    // here, but a stale string in Name or GetProperty would not fail until run
                    // time.
                    Position = 2,
                    Name = "Name",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.Name,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, string value) => obj.Name = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, string>
                {
                    // The setter assigns whatever value it receives. The non-nullable flags are
                    // metadata only, and this delegate does not reject null.
                    Position = 3,
                    Name = "Description",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.Description,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, string value) => obj.Description = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("Description", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::Shared.Common.Entities.EggGrader>
                {
                    // The property type is the provider's EggGrader shape, so walking this member
                    // leads into that entity's own shape. No nullability flags are set for this
                    // reference-typed member, unlike the string members above.
                    Position = 4,
                    Name = "EggGrader",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = EggGrader,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.EggGrader,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::Shared.Common.Entities.EggGrader value) => obj.EggGrader = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("EggGrader", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggGrader), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>>
                {
                    // The getter returns the entity's own List instance rather than a copy, so
                    // anything added to the returned list changes the entity directly. The setter
                    // replaces the whole list reference.
                    Position = 5,
                    Name = "EggGraderProductMappings",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = List_EggGraderProductMapping,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.EggGraderProductMappings,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping> value) => obj.EggGraderProductMappings = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetProperty("EggGraderProductMappings", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderProductMapping>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Nullable<global::System.Guid>>
                {
                    // From this entry on, MemberInfoFactory reflects over BaseDbEntity because the
                    // property is declared there. The getter and setter still access it through
                    // EggGraderProduct, so these member shapes apply only to this type and not to
                    // other BaseDbEntity subclasses.
                    Position = 6,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Nullable<global::System.Guid>>
                {
                    // Nullable Guid, like Id. It carries no non-nullable flags because null is a
                    // valid value of the property type.
                    Position = 7,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.Nullable<global::System.Guid>>
                {
                    // Same shape as CreatedByUserId, one position later. Both are resolved on
                    // BaseDbEntity with a Guid? return type.
                    Position = 8,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.DateTime>
                {
                    // DateTime is a value type, so both nullability flags are set. Passing the
                    // object by ref keeps one delegate signature that would also work for structs.
                    // For this class, assigning through obj changes the shared instance.
                    Position = 9,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, global::System.DateTime>
                {
                    // Mirrors CreatedAt at the next position, with the same BaseDbEntity
                    // reflection lookup and non-nullable flags.
                    Position = 10,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderProduct, bool>
                {
                    // Last entry, at Position 11, so the array holds twelve shapes. The bool type
                    // is a value type and is flagged non-nullable.
                    Position = 11,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.EggGraderProduct obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.EggGraderProduct obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }

        /// <summary>
        /// Exposes creation of EggGraderProduct only through its parameterless constructor.
        /// EmptyArgumentState is the argument-state type, since there are no parameters to collect
        /// before construction.
        /// </summary>
        private IConstructorShape __CreateConstructor_EggGraderProduct()
        {
            return new SourceGenConstructorShape<global::Shared.Common.Entities.EggGraderProduct, EmptyArgumentState>
            {
                // DefaultConstructor is a static lambda that calls new directly, with no
                // reflection. MethodBaseFactory runs only on request; it uses GetConstructor with
                // EmptyTypes and flags that include NonPublic to find the parameterless
                // constructor of any visibility, and returns null if none exists. IsPublic = true
                // records that the constructor used here is public.
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.EggGraderProduct>)EggGraderProduct,
                DefaultConstructor = static () => new global::Shared.Common.Entities.EggGraderProduct(),
                MethodBaseFactory = () => typeof(global::Shared.Common.Entities.EggGraderProduct).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
    }
}
