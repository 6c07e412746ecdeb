#pragma warning disable CS1591

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a fresh array on every call, so callers that want one shared set of property
        /// shapes must cache the result themselves. The array order matches the Position values 0
        /// through 11, and each entry's DeclaringType refers to the same object-type shape.
        /// </summary>
        private PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGraderProductMapping()
        {
            // The first six entries are the entity's own members: three nullable Guid keys
            // followed by three navigation objects. The last six are looked up on BaseDbEntity and
            // cover the id, the audit columns and the soft-delete flag.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.EggGraderProductMapping, global::System.Nullable<global::System.Guid>>
                {
                    // Position is the property's zero-based index in the array. Readers that match
                    // values by position instead of by name depend on it, so it has to be
                    // renumbered whenever an entry is inserted, removed or moved.
                    Position = 0,
                    Name = "EggGraderId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.EggGraderId,
                    Setter = static (ref obj, value) => obj.EggGraderId = value,
                    MemberInfoFactory = static () => typeof(Shared.Common.Entities.EggGraderProductMapping).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.EggGraderProductMapping, global::System.Nullable<global::System.Guid>>
                {
                    // The Name string must match the C# property name exactly, because the
                    // MemberInfoFactory below uses the same string to locate the member through
                    // reflection.
                    Position = 1,
                    Name = "EggGraderProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.EggGraderProductId,
                    Setter = static (ref obj, value) => obj.EggGraderProductId = value,
                    MemberInfoFactory = static () => typeof(Shared.Common.Entities.EggGraderProductMapping).GetProperty("EggGraderProductId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.EggGraderProductMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "ProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.ProductId,
                    Setter = static (ref obj, value) => obj.ProductId = value,
                    MemberInfoFactory = static () => typeof(Shared.Common.Entities.EggGraderProductMapping).GetProperty("ProductId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.EggGraderProductMapping, Shared.Common.Entities.EggGrader>
                {
                    // The navigation entries use the shapes of the related entity types
                    // (EggGrader, EggGraderProduct, Product) as PropertyType. A serializer walking
                    // these shapes can therefore follow the related objects, which in turn have
                    // their own property shapes.
                    Position = 3,
                    Name = "EggGrader",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = EggGrader,
                    Getter = static (ref obj) => obj.EggGrader,
                    Setter = static (ref obj, value) => obj.EggGrader = value,
                    MemberInfoFactory = static () => typeof(Shared.Common.Entities.EggGraderProductMapping).GetProperty("EggGrader", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(Shared.Common.Entities.EggGrader), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.EggGraderProductMapping, Shared.Common.Entities.EggGraderProduct>
                {
                    Position = 4,
                    Name = "EggGraderProduct",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = EggGraderProduct,
                    Getter = static (ref obj) => obj.EggGraderProduct,
                    Setter = static (ref obj, value) => obj.EggGraderProduct = value,
                    MemberInfoFactory = static () => typeof(Shared.Common.Entities.EggGraderProductMapping).GetProperty("EggGraderProduct", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(Shared.Common.Entities.EggGraderProduct), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.EggGraderProductMapping, Shared.Common.Entities.Product>
                {
                    Position = 5,
                    Name = "Product",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Product,
                    Getter = static (ref obj) => obj.Product,
                    Setter = static (ref obj, value) => obj.Product = value,
                    MemberInfoFactory = static () => typeof(Shared.Common.Entities.EggGraderProductMapping).GetProperty("Product", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(Shared.Common.Entities.Product), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.EggGraderProductMapping, global::System.Nullable<global::System.Guid>>
                {
                    // From Position 6 onward, MemberInfoFactory looks the member up on
                    // BaseDbEntity instead of on EggGraderProductMapping. The getter and setter
                    // still reach it through the derived instance. If the base class changes a
                    // property's name or type, that lookup returns null.
                    Position = 6,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.EggGraderProductMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 7,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.EggGraderProductMapping, global::System.Nullable<global::System.Guid>>
                {
                    Position = 8,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.EggGraderProductMapping, global::System.DateTime>
                {
                    // DateTime and bool are non-nullable value types, so only these three entries
                    // set IsGetterNonNullable and IsSetterNonNullable to true. The Guid and
                    // navigation entries leave both flags at their default values.
                    Position = 9,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.EggGraderProductMapping, global::System.DateTime>
                {
                    Position = 10,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Shared.Common.Entities.EggGraderProductMapping, bool>
                {
                    // IsDeleted is the last entry at Position 11. A new member appended to the
                    // entity would take Position 12 here.
                    Position = 11,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes how to create an instance with no arguments. EmptyArgumentState as the second
        /// type argument indicates that no constructor parameters are collected before the object
        /// is built.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGraderProductMapping()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<Shared.Common.Entities.EggGraderProductMapping, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // Casting the EggGraderProductMapping shape to IObjectTypeShape throws
                // InvalidCastException if that member ever returns a shape of some other kind, for
                // example an enumerable shape.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<Shared.Common.Entities.EggGraderProductMapping>)EggGraderProductMapping,
                DefaultConstructor = static () => new Shared.Common.Entities.EggGraderProductMapping(),
                MethodBaseFactory = static () => typeof(Shared.Common.Entities.EggGraderProductMapping).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets an <see cref="ITypeShape"/> for <see cref="Shared.Common.Entities.EggGraderType"/>.
        /// </summary>
        public ITypeShape<Shared.Common.Entities.EggGraderType> EggGraderType
        {
            // The null-coalescing operator returns the stored field once it is set. While the
            // field is still null, each read calls __Create_EggGraderType, so two threads reading
            // at the same moment can each build a shape before __Init_Singleton receives them
            // through the ref field.
            get => __EggGraderType ?? this.__Init_Singleton(ref __EggGraderType, __Create_EggGraderType());
        }

        /// <summary>
        /// Creates only the top-level object shape. Properties and the constructor are described by
        /// factory delegates instead of being built here.
        /// </summary>
        private ITypeShape<Shared.Common.Entities.EggGraderType> __Create_EggGraderType()
        {
            var objectTypeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<Shared.Common.Entities.EggGraderType>
            {
                // The two factories are passed as method groups, not called.
                // __CreateProperties_EggGraderType and __CreateConstructor_EggGraderType therefore
                // run only when the shape invokes them, which lets shapes that refer to one
                // another be created without endless recursion.
                PropertiesFactory = __CreateProperties_EggGraderType,
                ConstructorFactory = __CreateConstructor_EggGraderType,
            };
            // Provider is assigned after the object initializer but before the shape is returned.
            // Every shape handed out therefore already links back to this provider, through which
            // the shapes of related types can be reached.
            objectTypeShape.Provider = this;
            return objectTypeShape;
        }
    }
}
