/*
 * Supplies PolyType shape metadata for two entity types: the property list and
 * parameterless-constructor description for PackSpecProduct, and a lazily created object shape for
 * PackSpecWarehouse. Each property entry bundles a position, a name, a shape for the property's
 * type, static getter and setter delegates, and a deferred reflection lookup. Shapes point at one
 * another through members of this same provider, such as this.PackSpecProduct, this.String and
 * this.UOM, which links the pieces into one graph. The warehouse shape stores method references
 * rather than their results, so its property and constructor lists are built only when those
 * factories are invoked.
 */
#nullable enable
#pragma warning disable CS8669

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new array on each call with seventeen entries, whose Position values run 0
        /// through 16 in array order. The first eleven look up their reflection member on
        /// PackSpecProduct and the last six on BaseDbEntity. Every entry casts the provider's
        /// PackSpecProduct shape to the object-shape interface for DeclaringType, so a shape of
        /// another kind would throw InvalidCastException when this method runs. Getters and setters
        /// are static lambdas that capture nothing and take the instance by ref.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpecProduct()
            =>
            [new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, string>
            {
                // Name is the only string entry. Its setter uses the null-forgiving operator,
                // which only silences the compiler's nullability warning, so a null handed to the
                // setter is still stored. It sets both non-nullable flags, while the Guid? and
                // entity-typed entries below leave those flags unset.
                Position = 0,
                Name = "Name",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.String,
                Getter = static (ref obj) => obj.Name,
                Setter = static (ref obj, value) => obj.Name = value!,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.Guid?>
            {
                // No reflection runs until MemberInfoFactory is invoked. GetProperty then matches
                // the name, instance members of any visibility, the return type Guid? and
                // Type.EmptyTypes, which limits the match to a non-indexed property, and it
                // returns null when nothing matches.
                Position = 1,
                Name = "PackSpecId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => obj.PackSpecId,
                Setter = static (ref obj, value) => obj.PackSpecId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("PackSpecId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.Guid?>
            {
                // Uses the same provider member, Nullable_Guid, as every other Guid? entry in this
                // list, so all nullable Guid properties here share one type-shape source.
                Position = 2,
                Name = "ProductId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => obj.ProductId,
                Setter = static (ref obj, value) => obj.ProductId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, decimal>
            {
                // Quantity is decimal and uses the Decimal shape. Because decimal is a value type,
                // this entry sets the non-nullable flags for both getter and setter.
                Position = 3,
                Name = "Quantity",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.Decimal,
                Getter = static (ref obj) => obj.Quantity,
                Setter = static (ref obj, value) => obj.Quantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("Quantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, decimal>
            {
                // Position stays equal to each entry's index in the array: TotalQuantity is at
                // index 4, directly after Quantity at 3. Inserting an entry therefore shifts the
                // Position of every entry after it.
                Position = 4,
                Name = "TotalQuantity",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.Decimal,
                Getter = static (ref obj) => obj.TotalQuantity,
                Setter = static (ref obj, value) => obj.TotalQuantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("TotalQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.Guid?>
            {
                // QuantityUOMId at position 5 holds the Guid?, and QuantityUOM at position 9 holds
                // the UOM entity. They are separate entries with separate getters and setters, and
                // nothing here keeps the two in step.
                Position = 5,
                Name = "QuantityUOMId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => obj.QuantityUOMId,
                Setter = static (ref obj, value) => obj.QuantityUOMId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("QuantityUOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.Guid?>
            {
                // TotalQuantityUOMId pairs with TotalQuantityUOM at position 10 in the same way,
                // and each side is read and written on its own.
                Position = 6,
                Name = "TotalQuantityUOMId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => obj.TotalQuantityUOMId,
                Setter = static (ref obj, value) => obj.TotalQuantityUOMId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("TotalQuantityUOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::Shared.Common.Entities.PackSpec>
            {
                // The property type here is the provider's PackSpec shape, so the PackSpecProduct
                // shape reaches the PackSpec shape through this entry. The lookup passes
                // typeof(PackSpec) as the return type that GetProperty must match.
                Position = 7,
                Name = "PackSpec",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.PackSpec,
                Getter = static (ref obj) => obj.PackSpec,
                Setter = static (ref obj, value) => obj.PackSpec = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("PackSpec", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.PackSpec), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::Shared.Common.Entities.Product>
            {
                // Product is a reference-typed navigation entry like PackSpec. It leaves both
                // nullability flags unset, and its setter stores whatever value it receives.
                Position = 8,
                Name = "Product",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.Product,
                Getter = static (ref obj) => obj.Product,
                Setter = static (ref obj, value) => obj.Product = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::Shared.Common.Entities.UOM>
            {
                // QuantityUOM and TotalQuantityUOM both take this.UOM as their property type.
                // Their reflection lookups differ only in the property name.
                Position = 9,
                Name = "QuantityUOM",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.UOM,
                Getter = static (ref obj) => obj.QuantityUOM,
                Setter = static (ref obj, value) => obj.QuantityUOM = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("QuantityUOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::Shared.Common.Entities.UOM>
            {
                // This is the last entry whose MemberInfoFactory searches PackSpecProduct itself.
                // The entries after it switch the lookup type.
                Position = 10,
                Name = "TotalQuantityUOM",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.UOM,
                Getter = static (ref obj) => obj.TotalQuantityUOM,
                Setter = static (ref obj, value) => obj.TotalQuantityUOM = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetProperty("TotalQuantityUOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.Guid?>
            {
                // From Id onward, MemberInfoFactory calls GetProperty on typeof(BaseDbEntity)
                // instead of PackSpecProduct. The getter and setter still read and write through
                // the PackSpecProduct reference, and DeclaringType remains the PackSpecProduct
                // shape.
                Position = 11,
                Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.Guid?>
            {
                // CreatedByUserId and UpdatedByUserId follow the same Guid? pattern as Id: they
                // use the Nullable_Guid shape, leave the nullability flags unset and look up the
                // member on BaseDbEntity.
                Position = 12,
                Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.Guid?>
            {
                Position = 13,
                Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref obj) => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.DateTime>
            {
                // CreatedAt and UpdatedAt are DateTime value types, so unlike the Guid? audit
                // fields they set both non-nullable flags.
                Position = 14,
                Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.DateTime,
                Getter = static (ref obj) => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, global::System.DateTime>
            {
                Position = 15,
                Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.DateTime,
                Getter = static (ref obj) => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.PackSpecProduct, bool>
            {
                // IsDeleted at position 16 closes the array, so the list has seventeen entries.
                // Its reflection lookup requires the return type bool.
                Position = 16,
                Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                PropertyType = this.Boolean,
                Getter = static (ref obj) => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true
            }];

        /// <summary>
        /// Describes how to create a PackSpecProduct without arguments. EmptyArgumentState as the
        /// argument-state type marks a constructor that takes no parameters, and DefaultConstructor
        /// returns a new instance on every call.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpecProduct()
            => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.PackSpecProduct, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // DeclaringType uses the same cast as the property entries. MethodBaseFactory
                // defers the lookup of the parameterless constructor, matched through
                // Type.EmptyTypes across public and non-public instance constructors, and
                // GetConstructor returns null if none matches.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.Entities.PackSpecProduct>)this.PackSpecProduct,
                DefaultConstructor = static () => new global::Shared.Common.Entities.PackSpecProduct(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.PackSpecProduct).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true
            };

        /// <summary>
        /// Reads the backing field first, and only when it is null builds a new shape and hands it,
        /// together with a ref to the field, to __Init_Singleton, whose result is returned. The
        /// null check and the creation are not under a lock here, so two threads arriving at once
        /// can each build a shape. Callers get whatever __Init_Singleton returns.
        /// </summary>
        public global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecWarehouse> PackSpecWarehouse => __PackSpecWarehouse ?? this.__Init_Singleton(ref __PackSpecWarehouse, this.__Create_PackSpecWarehouse());

        /// <summary>
        /// Called from the PackSpecWarehouse property while its backing field is null. Each call
        /// returns a new, separate shape instance and does not touch the field itself.
        /// </summary>
        private global::PolyType.ITypeShape<global::Shared.Common.Entities.PackSpecWarehouse> __Create_PackSpecWarehouse()
        {
            var type = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.Entities.PackSpecWarehouse>
            {
                // Assigns the method groups without running them. The property and constructor
                // lists for PackSpecWarehouse are built only when these factories are invoked,
                // after this shape already exists. The PackSpecProduct entries above show why that
                // order matters: they read the provider's own shape property for DeclaringType.
                PropertiesFactory = __CreateProperties_PackSpecWarehouse,
                ConstructorFactory = __CreateConstructor_PackSpecWarehouse,
            };

            // Provider is assigned after the object initializer rather than inside it, tying the
            // shape to this provider instance before it is returned.
            type.Provider = this;
            // Returns the shape without storing it anywhere. Storing it in __PackSpecWarehouse is
            // left to the __Init_Singleton call in the property above.
            return type;
        }
    }
}
