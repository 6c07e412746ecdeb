/*
 * Builds cached PolyType shape descriptions for the ProductionRunProduct,
 * ProductionRunProductBatch and ProductionRunStatus entities, so that serializers and other shape
 * consumers can create, read and write these objects without reflection on the hot path. Each
 * public shape property returns its cached shape, or builds it once through a private create
 * method and stores it with __Init_Singleton. The create methods hand over property and
 * constructor factories as delegates instead of calling them. Those factories then point each
 * property or constructor shape back at its owning shape through the same public property.
 */
namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::Shared.Common.Entities;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// A provider for <see cref="global::PolyType.ITypeShape"/> instances.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Gives ProductionRunProduct.StateSortOrder one NotMapped attribute record marked as
        /// declared directly rather than inherited; each call allocates a new one-element array.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private static SourceGenAttributeInfo[] __AttributeFactory_ProductionRunProduct_StateSortOrder() => [new() { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false }];
        /// <summary>
        /// Describes ProductionRunProduct as built by its parameterless constructor, so
        /// EmptyArgumentState carries no arguments. The reflection lookup asks for an instance
        /// constructor taking Type.EmptyTypes, public or not, and runs only when the factory
        /// delegate is invoked.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private IConstructorShape __CreateConstructor_ProductionRunProduct() => new SourceGenConstructorShape<global::Shared.Common.Entities.ProductionRunProduct, EmptyArgumentState> { DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProduct>)ProductionRunProduct, DefaultConstructor = static () => new global::Shared.Common.Entities.ProductionRunProduct(), MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProduct).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default, global::System.Type.EmptyTypes, default), IsPublic = true };

        /// <summary>
        /// Returns the stored shape when it is set; only on a null field does it build a new shape
        /// and pass both to __Init_Singleton with a reference to that field, whose result is
        /// returned.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.ProductionRunProductBatch> ProductionRunProductBatch => __ProductionRunProductBatch ?? __Init_Singleton(ref __ProductionRunProductBatch, __Create_ProductionRunProductBatch());
        /// <summary>
        /// Passes the property and constructor builders as method groups rather than calling them.
        /// The property array is therefore not built while this shape is being created, which keeps
        /// the ProductionRunProductBatch reads inside those builders from re-entering this method
        /// before the field is stored.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.ProductionRunProductBatch> __Create_ProductionRunProductBatch() => new SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>() { Provider = this, PropertiesFactory = __CreateProperties_ProductionRunProductBatch, ConstructorFactory = __CreateConstructor_ProductionRunProductBatch };
        /// <summary>
        /// Lists the eleven properties of ProductionRunProductBatch with Position values 0 to 10
        /// and no gaps. Positions 0 to 4 are the batch's own members, and positions 5 to 10 come
        /// from BaseDbEntity. Each call builds a new array, and every DeclaringType cast succeeds
        /// only because the create method above returns a SourceGenObjectTypeShape.
        /// </summary>
        private IPropertyShape[] __CreateProperties_ProductionRunProductBatch() =>
        [
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Guid?>
            {
                // Guid? is a real runtime type, Nullable<Guid>, so the reflection lookup passes
                // typeof(Guid?) to match the property exactly. Because null is a legal value here,
                // neither non-nullable flag is set, in contrast to the decimal entries below.
                Position = 0,
                Name = @"ProductionRunProductId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.ProductionRunProductId,
                Setter = static (ref obj, value) => obj.ProductionRunProductId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProductBatch).GetProperty(@"ProductionRunProductId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default, typeof(global::System.Guid?), global::System.Type.EmptyTypes, default),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Guid?>
            {
                // Shaped the same way as ProductionRunProductId: a nullable Guid with public
                // getter and setter and no non-nullable flags, found by name and by the
                // Nullable<Guid> return type.
                Position = 1,
                Name = @"ProductionBatchId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.ProductionBatchId,
                Setter = static (ref obj, value) => obj.ProductionBatchId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProductBatch).GetProperty(@"ProductionBatchId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default, typeof(global::System.Guid?), global::System.Type.EmptyTypes, default),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, decimal>
            {
                // Decimal is a value type that can never hold null, so both IsGetterNonNullable
                // and IsSetterNonNullable are true. Consumers may rely on that for the value read
                // and the value written.
                Position = 2,
                Name = @"Quantity",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                PropertyType = Decimal,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
                Getter = static (ref obj) => obj.Quantity,
                Setter = static (ref obj, value) => obj.Quantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProductBatch).GetProperty(@"Quantity", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default, typeof(decimal), global::System.Type.EmptyTypes, default),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, decimal>
            {
                // Shaped like Quantity, a non-nullable decimal with public accessors. Its shape
                // differs only in name and position.
                Position = 3,
                Name = @"ReportedQuantity",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                PropertyType = Decimal,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
                Getter = static (ref obj) => obj.ReportedQuantity,
                Setter = static (ref obj, value) => obj.ReportedQuantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProductBatch).GetProperty(@"ReportedQuantity", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default, typeof(decimal), global::System.Type.EmptyTypes, default),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunBox>?>
            {
                // The element type is ProductionRunBox and the property may be null, so no
                // non-nullable flags are set. The lookup uses typeof(List<ProductionRunBox>)
                // because a nullable reference annotation adds no distinct runtime type. The
                // setter replaces the whole list reference rather than adding items.
                Position = 4,
                Name = @"ProductionRunBoxes",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                PropertyType = List_ProductionRunBox,
                Getter = static (ref obj) => obj.ProductionRunBoxes,
                Setter = static (ref obj, value) => obj.ProductionRunBoxes = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProductBatch).GetProperty(@"ProductionRunBoxes", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default, typeof(global::System.Collections.Generic.List<global::Shared.Common.Entities.ProductionRunBox>), global::System.Type.EmptyTypes, default),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Guid?>
            {
                // Inherited from BaseDbEntity, so MemberInfoFactory searches that type, where the
                // property is declared. The getter and setter still work on a
                // ProductionRunProductBatch reference. GetProperty returns null if no matching
                // property exists.
                Position = 5,
                Name = @"Id",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default, typeof(global::System.Guid?), global::System.Type.EmptyTypes, default),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Guid?>
            {
                // Inherited nullable Guid, resolved on BaseDbEntity with the same flags and return
                // type as Id; null stays a legal value for both accessors.
                Position = 6,
                Name = @"CreatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"CreatedByUserId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default, typeof(global::System.Guid?), global::System.Type.EmptyTypes, default),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.Guid?>
            {
                // Inherited nullable Guid like CreatedByUserId, and likewise looked up on
                // BaseDbEntity by name and Nullable<Guid> return type.
                Position = 7,
                Name = @"UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"UpdatedByUserId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default, typeof(global::System.Guid?), global::System.Type.EmptyTypes, default),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.DateTime>
            {
                // DateTime is a non-nullable struct, so both nullability flags are true. The
                // lookup targets BaseDbEntity because that is where the property is declared.
                Position = 8,
                Name = @"CreatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                PropertyType = DateTime,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
                Getter = static (ref obj) => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"CreatedAt", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default, typeof(global::System.DateTime), global::System.Type.EmptyTypes, default),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, global::System.DateTime>
            {
                // Same form as CreatedAt: an inherited, non-nullable DateTime with public getter
                // and setter.
                Position = 9,
                Name = @"UpdatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                PropertyType = DateTime,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
                Getter = static (ref obj) => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"UpdatedAt", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default, typeof(global::System.DateTime), global::System.Type.EmptyTypes, default),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunProductBatch, bool>
            {
                // The last position, 10, and another inherited value-type member. Bool can never
                // hold null, so both non-nullable flags are set, and the lookup asks BaseDbEntity
                // for a property returning typeof(bool).
                Position = 10,
                Name = @"IsDeleted",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                PropertyType = Boolean,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
                Getter = static (ref obj) => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"IsDeleted", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default, typeof(bool), global::System.Type.EmptyTypes, default),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
        ];
        /// <summary>
        /// Mirrors the ProductionRunProduct constructor shape. Construction goes through the
        /// parameterless constructor with no argument state, and the ConstructorInfo is resolved
        /// only when MethodBaseFactory is invoked.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private IConstructorShape __CreateConstructor_ProductionRunProductBatch() => new SourceGenConstructorShape<global::Shared.Common.Entities.ProductionRunProductBatch, EmptyArgumentState> { DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunProductBatch>)ProductionRunProductBatch, DefaultConstructor = static () => new global::Shared.Common.Entities.ProductionRunProductBatch(), MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunProductBatch).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, default, global::System.Type.EmptyTypes, default), IsPublic = true };
        /// <summary>
        /// Uses the same null-check-then-__Init_Singleton pattern as ProductionRunProductBatch, so
        /// after the field is set every read returns the stored instance without calling the create
        /// method.
        /// </summary>
        public ITypeShape<global::Shared.Common.Entities.ProductionRunStatus> ProductionRunStatus => __ProductionRunStatus ?? __Init_Singleton(ref __ProductionRunStatus, __Create_ProductionRunStatus());
        /// <summary>
        /// Creates an object shape for ProductionRunStatus whose property and constructor lists
        /// come from __CreateProperties_ProductionRunStatus and
        /// __CreateConstructor_ProductionRunStatus, passed as delegates and not invoked during
        /// creation.
        /// </summary>
        private ITypeShape<global::Shared.Common.Entities.ProductionRunStatus> __Create_ProductionRunStatus() => new SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRunStatus>() { Provider = this, PropertiesFactory = __CreateProperties_ProductionRunStatus, ConstructorFactory = __CreateConstructor_ProductionRunStatus };
    }
}
