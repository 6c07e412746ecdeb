/*
 * Describes the entity types EggGrader, EggGraderEquipment and EggGraderEquipmentConsumable to the
 * PolyType shape system as part of one shape provider class. Each public shape property returns a
 * cached instance and builds it on first read through a __Create_ method. That method sets up a
 * SourceGenObjectTypeShape whose property list and constructor come from separate factory methods,
 * supplied as delegates. Those factories point back at the provider's shape properties for the
 * declaring type and each property type, so the shapes form a graph joined through the provider
 * rather than separate objects. Attribute factories report the NotMapped markers that the
 * EggGrader members carry.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns a new single-entry array holding a fresh NotMappedAttribute, so callers see
        /// NumZones as excluded from database mapping. IsInherited is false, so the attribute is
        /// reported as declared directly on the member rather than picked up from a base type.
        /// </summary>
        private static PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_EggGrader_NumZones()
        {
            // Each call allocates a new array and a new attribute instance, so callers can change
            // the result without affecting later calls.
            return new PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false },
            };
        }

        /// <summary>
        /// Same shape as the NumZones factory: NumLanes is reported with one NotMappedAttribute
        /// that is not marked inherited.
        /// </summary>
        private static PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_EggGrader_NumLanes()
        {
            // A fresh array per call, so repeated reads never share attribute instances.
            return new PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false },
            };
        }

        /// <summary>
        /// HasManualLanes is reported with one non-inherited NotMappedAttribute, matching the other
        /// two EggGrader members above.
        /// </summary>
        private static PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_EggGrader_HasManualLanes()
        {
            // A new array per call, as in the two factories above.
            return new PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false },
            };
        }

        /// <summary>
        /// Describes EggGrader as built through its parameterless constructor. EmptyArgumentState
        /// means no argument state is gathered before the object is created.
        /// </summary>
        private PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGrader()
        {
            // Setting DefaultConstructor lets consumers create an EggGrader with a direct call
            // instead of invoking it through reflection.
            return new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggGrader, PolyType.SourceGenModel.EmptyArgumentState>()
            {
                // Reads the EggGrader shape property, which builds and caches that shape on first
                // use. The cast throws InvalidCastException if that shape is not an object shape.
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGrader>)EggGrader,
                DefaultConstructor = static () => new global::Shared.Common.Entities.EggGrader(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.EggGrader).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Returns the cached shape when the field is already set. Otherwise
        /// __Create_EggGraderEquipment runs before __Init_Singleton is entered, so two threads
        /// reading this property at the same moment could each build a shape. Which instance ends
        /// up stored depends on __Init_Singleton.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.EggGraderEquipment> EggGraderEquipment => __EggGraderEquipment ?? __Init_Singleton(ref __EggGraderEquipment, __Create_EggGraderEquipment());
        /// <summary>
        /// Builds the EggGraderEquipment object shape without building its members yet. Properties
        /// and the constructor are attached as factory delegates that run only when invoked.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.EggGraderEquipment> __Create_EggGraderEquipment()
        {
            // Deferring the member lists matters because every property shape below reads
            // EggGraderEquipment for its DeclaringType. If the factories run after the getter has
            // stored this shape, that read hits the cached field instead of starting another
            // build.
            var typeShape = new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>()
            {
                // These are method groups, not calls. Each call of a factory runs the matching
                // method again and yields new shape objects.
                PropertiesFactory = __CreateProperties_EggGraderEquipment,
                ConstructorFactory = __CreateConstructor_EggGraderEquipment,
            };

            // Provider is assigned after the initializer so the shape can resolve related shapes
            // through this instance.
            typeShape.Provider = this;
            // Returned to the property getter, which passes it to __Init_Singleton for caching.
            return typeShape;
        }

        /// <summary>
        /// Returns a new array of eleven property shapes, Position 0 to 10. The type's own members
        /// come first, then those whose reflection lookup targets BaseDbEntity. Each entry pairs a
        /// strongly typed getter and setter with a reflection factory that finds the property by
        /// name, instance binding (public or non-public), exact return type and no index
        /// parameters, so a mismatched type makes that factory return null.
        /// </summary>
        private PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGraderEquipment() => [
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.Nullable<global::System.Guid>>
            {
                // EggGraderId is a Nullable<Guid>, so no non-nullable flags are set and null is an
                // accepted value for both getter and setter.
                Position = 0,
                Name = "EggGraderId",
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.EggGraderId,
                Setter = static (ref obj, value) => obj.EggGraderId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderEquipment).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.String>
            {
                // Name is a string marked non-nullable on both getter and setter. Consumers that
                // respect these flags reject or report a null value here.
                Position = 1,
                Name = "Name",
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                PropertyType = String,
                Getter = static obj => obj.Name,
                Setter = static (ref obj, value) => obj.Name = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderEquipment).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.String), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.Int32>
            {
                // EggGraderTrack is an Int32 value type, so it carries the non-nullable flags and
                // uses the provider's Int32 shape.
                Position = 2,
                Name = "EggGraderTrack",
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                PropertyType = Int32,
                Getter = static obj => obj.EggGraderTrack,
                Setter = static (ref obj, value) => obj.EggGraderTrack = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderEquipment).GetProperty("EggGraderTrack", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::Shared.Common.Entities.EggGrader>
            {
                // EggGrader is a reference to another entity whose PropertyType is the lazily
                // cached EggGrader shape. No non-nullable flags are set, so a missing related
                // grader is allowed.
                Position = 3,
                Name = "EggGrader",
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                PropertyType = EggGrader,
                Getter = static obj => obj.EggGrader,
                Setter = static (ref obj, value) => obj.EggGrader = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderEquipment).GetProperty("EggGrader", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.EggGrader), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>>
            {
                // A list of consumables typed with the provider's
                // List_EggGraderEquipmentConsumable shape. Without non-nullable flags, a null list
                // is a valid value as well as an empty one.
                Position = 4,
                Name = "EggGraderEquipmentConsumables",
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                PropertyType = List_EggGraderEquipmentConsumable,
                Getter = static obj => obj.EggGraderEquipmentConsumables,
                Setter = static (ref obj, value) => obj.EggGraderEquipmentConsumables = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.EggGraderEquipment).GetProperty("EggGraderEquipmentConsumables", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.EggGraderEquipmentConsumable>), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.Nullable<global::System.Guid>>
            {
                // From here on, MemberInfoFactory looks the property up on BaseDbEntity rather
                // than EggGraderEquipment, while the getter and setter still go through the
                // EggGraderEquipment instance.
                Position = 5,
                Name = "Id",
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.Nullable<global::System.Guid>>
            {
                // CreatedByUserId is a nullable Guid from BaseDbEntity, so null is allowed, as
                // with Id.
                Position = 6,
                Name = "CreatedByUserId",
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.Nullable<global::System.Guid>>
            {
                // UpdatedByUserId follows the same nullable Guid pattern as CreatedByUserId,
                // looked up on BaseDbEntity.
                Position = 7,
                Name = "UpdatedByUserId",
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.DateTime>
            {
                // CreatedAt is a DateTime value, so it is marked non-nullable on both sides and
                // shares the provider's DateTime shape.
                Position = 8,
                Name = "CreatedAt",
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                PropertyType = DateTime,
                Getter = static obj => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.DateTime>
            {
                // UpdatedAt mirrors CreatedAt: a non-nullable DateTime declared on BaseDbEntity.
                Position = 9,
                Name = "UpdatedAt",
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                PropertyType = DateTime,
                Getter = static obj => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.EggGraderEquipment, global::System.Boolean>
            {
                // IsDeleted is the last entry, Position 10. It is a non-nullable Boolean that uses
                // the provider's Boolean shape.
                Position = 10,
                Name = "IsDeleted",
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                PropertyType = Boolean,
                Getter = static obj => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];

        /// <summary>
        /// EggGraderEquipment is built parameterless, with no constructor arguments. Its properties
        /// are then filled through the setters from the property factory.
        /// </summary>
        private PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGraderEquipment()
        {
            // EmptyArgumentState is used because the default constructor takes no parameters to
            // collect.
            return new PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.EggGraderEquipment, PolyType.SourceGenModel.EmptyArgumentState>()
            {
                // The DeclaringType read happens when this factory runs, so it reuses the cached
                // EggGraderEquipment shape if the getter has already stored one.
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipment>)EggGraderEquipment,
                DefaultConstructor = static () => new global::Shared.Common.Entities.EggGraderEquipment(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.EggGraderEquipment).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// The same lazy caching as EggGraderEquipment: the field is returned when set, otherwise a
        /// shape is built and handed to __Init_Singleton with the field by reference.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable> EggGraderEquipmentConsumable => __EggGraderEquipmentConsumable ?? __Init_Singleton(ref __EggGraderEquipmentConsumable, __Create_EggGraderEquipmentConsumable());
        /// <summary>
        /// Starts the EggGraderEquipmentConsumable shape. Its property and constructor factories
        /// are defined elsewhere in the class, and this method only wires them in.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable> __Create_EggGraderEquipmentConsumable()
        {
            // The initializer only stores delegates. No member shapes exist until the consumer
            // first asks for them.
            var typeShape = new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.EggGraderEquipmentConsumable>()
            {
                // The consumable's property list is built lazily, as for the equipment shape, so
                // its own references back to this shape can resolve through the cached field.
                PropertiesFactory = __CreateProperties_EggGraderEquipmentConsumable,
                ConstructorFactory = __CreateConstructor_EggGraderEquipmentConsumable,
            };

            // Set after construction so lookups made from this shape return to the same provider
            // instance.
            typeShape.Provider = this;
            // The getter at the top of this block caches the result, so later reads return the
            // stored instance and do not call this method again.
            return typeShape;
        }

    }
}
