/*
 * Builds the source-generated PolyType metadata for two entity types: the full property list and
 * parameterless constructor of PackSpec, and the object shape for PackSpecLevel, kept in a backing
 * field. Each property shape pairs a fixed Position and Name with static getter and setter
 * delegates that read and write the entity directly. Each also carries a reflection lookup that
 * runs only when its factory is called. Property shapes get their declaring shape and property
 * types from other members of this provider, and those members are read when the array is built.
 * The PackSpecLevel shape passes its property and constructor builders as factories, so that work
 * waits until the shape needs it.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns a new array of fifteen property shapes for PackSpec, at Positions 0 to 14. The
        /// type's own members come first, then Id and the audit and deletion fields, which are
        /// looked up on BaseDbEntity. Each call builds new shape objects and reads the PackSpec,
        /// String, Nullable_Guid and other shape members at that moment.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpec()
        {
            // Position on each element equals its index in this array, so inserting or reordering
            // a property means renumbering every later entry to keep the two in step.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, string>
                {
                    // Code is a non-nullable string with both nullability flags set, so the getter
                    // is marked as never returning null and the setter as never receiving it. The
                    // cast narrows the provider's PackSpec shape to an object shape and throws
                    // InvalidCastException if it is another kind of shape. MemberInfoFactory asks
                    // for a public or non-public instance property named Code of type string with
                    // no index parameters. Type.GetProperty returns null when nothing matches, and
                    // the static lambda captures nothing.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.Code,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, string value) => obj.Code = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, string>
                {
                    // Name follows the same pattern as Code: a non-nullable string with both flags
                    // set and a lookup by name, type string and no index parameters.
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = String,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.Name,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, string value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Guid?>
                {
                    // HandlingUnitTypeId is a Guid? and uses the provider's Nullable_Guid shape.
                    // Its two nullability flags are left unset because null is a legal value, and
                    // the setter assigns whatever it is given, null included.
                    Position = 2,
                    Name = "HandlingUnitTypeId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.HandlingUnitTypeId,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Guid? value) => obj.HandlingUnitTypeId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("HandlingUnitTypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, bool>
                {
                    // IsActive is a bool, which cannot hold null, so both nullability flags are
                    // set even though no nullable annotation is involved.
                    Position = 3,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.IsActive,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, bool value) => obj.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("IsActive", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::Shared.Common.Entities.HandlingUnitType>
                {
                    // The HandlingUnitType reference property leaves both nullability flags unset,
                    // unlike Code and Name. Its getter and setter are therefore not marked
                    // non-nullable, and the shape's PropertyType points at the provider's
                    // HandlingUnitType shape.
                    Position = 4,
                    Name = "HandlingUnitType",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = HandlingUnitType,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.HandlingUnitType,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::Shared.Common.Entities.HandlingUnitType value) => obj.HandlingUnitType = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("HandlingUnitType", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.HandlingUnitType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType>>
                {
                    // This and the next three entries are List properties. Each follows the same
                    // pattern, with nullability flags unset and PropertyType pointing at the
                    // provider's matching List shape. The setter replaces the whole list reference
                    // on the entity.
                    Position = 5,
                    Name = "PackSpecOperationTypes",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = List_PackSpecOperationType,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.PackSpecOperationTypes,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType> value) => obj.PackSpecOperationTypes = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("PackSpecOperationTypes", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecOperationType>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>>
                {
                    Position = 6,
                    Name = "PackSpecProducts",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = List_PackSpecProduct,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.PackSpecProducts,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct> value) => obj.PackSpecProducts = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("PackSpecProducts", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecProduct>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel>>
                {
                    Position = 7,
                    Name = "PackSpecLevels",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = List_PackSpecLevel,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.PackSpecLevels,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel> value) => obj.PackSpecLevels = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("PackSpecLevels", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecLevel>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse>>
                {
                    // PackSpecWarehouses is the last property declared with PackSpec itself as the
                    // lookup type; the entries after it come from the base entity.
                    Position = 8,
                    Name = "PackSpecWarehouses",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = List_PackSpecWarehouse,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.PackSpecWarehouses,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse> value) => obj.PackSpecWarehouses = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetProperty("PackSpecWarehouses", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.PackSpecWarehouse>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Guid?>
                {
                    // From Id onward, MemberInfoFactory names BaseDbEntity as the type on which to
                    // look the property up, while the getter and setter still work through a
                    // PackSpec reference. Id is a Guid? with both nullability flags unset, so a
                    // PackSpec whose Id is null reads and writes through this shape without being
                    // marked non-nullable.
                    Position = 9,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.Id,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Guid? value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Guid?>
                {
                    // CreatedByUserId mirrors Id: a Guid? looked up on BaseDbEntity, sharing the
                    // Nullable_Guid shape, with nullability flags unset.
                    Position = 10,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.Guid?>
                {
                    // UpdatedByUserId has the same form as CreatedByUserId, with the same type,
                    // lookup type and unset flags.
                    Position = 11,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.DateTime>
                {
                    // CreatedAt is a DateTime value, which cannot be null, so both flags are set.
                    // The setter still accepts default(DateTime), since a non-nullable flag says
                    // nothing about the range of values.
                    Position = 12,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, global::System.DateTime>
                {
                    // UpdatedAt matches CreatedAt: a DateTime looked up on BaseDbEntity with both
                    // non-nullable flags set.
                    Position = 13,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpec, bool>
                {
                    // IsDeleted is the last entry, at Position 14. A property added after it would
                    // take Position 15 and grow the array to sixteen shapes.
                    Position = 14,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.PackSpec obj) => obj.IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.PackSpec obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes how PackSpec is created: only through its parameterless constructor.
        /// EmptyArgumentState is used because there are no constructor arguments to collect before
        /// the object is built.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpec()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackSpec, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // The same cast used in the property shapes ties this constructor to the PackSpec
                // object shape and throws if that member holds another kind of shape.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpec>)PackSpec,
                DefaultConstructor = static () => { return new global::Shared.Common.Entities.PackSpec(); },
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.PackSpec).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Exposes the PackSpecLevel shape, backed by the __PackSpecLevel field so that later reads
        /// can return the stored instance.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecLevel> PackSpecLevel
        {
            // When the field already holds a shape, it is returned at once. Otherwise
            // __Create_PackSpecLevel runs first, because C# evaluates arguments before the call,
            // and the new shape is passed to __Init_Singleton together with a reference to the
            // field.
            get => __PackSpecLevel ?? __Init_Singleton(ref __PackSpecLevel, __Create_PackSpecLevel());
        }

        /// <summary>
        /// Builds the PackSpecLevel object shape without building its members yet.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecLevel> __Create_PackSpecLevel()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackSpecLevel>
            {
                // These are method groups converted to delegates, so
                // __CreateProperties_PackSpecLevel and __CreateConstructor_PackSpecLevel run only
                // when the shape invokes its factories, not while this method runs.
                PropertiesFactory = __CreateProperties_PackSpecLevel,
                ConstructorFactory = __CreateConstructor_PackSpecLevel,
            };
            // Provider is assigned after the object initializer, linking the shape back to this
            // provider instance before the result is handed to the caller and stored.
            result.Provider = this;
            return result;
        }
    }
}
