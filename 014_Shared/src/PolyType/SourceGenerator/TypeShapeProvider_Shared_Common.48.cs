#pragma warning disable 219, 162
using PolyType;
using PolyType.SourceGenModel;
using System.Diagnostics.CodeAnalysis;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the 14 property shapes of ProductPackagingLine, with Position running 0 to 13 in
        /// the same order as the array. The entity's own members come first (positions 0 to 7),
        /// then those whose MemberInfoFactory looks them up on BaseDbEntity (8 to 13). Value-typed
        /// properties (int, decimal, DateTime, bool) set IsGetterNonNullable and
        /// IsSetterNonNullable to true. Guid? and the reference-typed navigation properties leave
        /// both flags unset, so they keep the initializer default. When adding or removing a
        /// property, renumber Position so it stays unique and matches the array index.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductPackagingLine()
        {
            // A fresh array and fresh shape objects are made on every call. Nothing here caches
            // them, so callers that need the same instances must keep the result themselves.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackagingLine, global::System.Guid?>()
                {
                    // DeclaringType reads the ProductPackagingLine shape member of this provider,
                    // so that member must already be usable whenever this factory runs.
                    Position = 0,
                    Name = @"ProductPackagingId",
                    DeclaringType = ProductPackagingLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj) => obj.@ProductPackagingId,
                    Setter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj, global::System.Guid? value) => obj.@ProductPackagingId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackagingLine).GetProperty(@"ProductPackagingId", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackagingLine, int>()
                {
                    // int cannot hold null, so this shape marks both getter and setter as
                    // non-nullable, unlike the Guid? shape just before it.
                    Position = 1,
                    Name = @"LineNumber",
                    DeclaringType = ProductPackagingLine,
                    PropertyType = Int32,
                    Getter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj) => obj.@LineNumber,
                    Setter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj, int value) => obj.@LineNumber = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackagingLine).GetProperty(@"LineNumber", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackagingLine, global::System.Guid?>()
                {
                    // ProductId is Guid? here, while ProductQuantity's ProductId further down is a
                    // plain Guid. Both shapes use the same name for different nullability, so code
                    // that copies between the two has to deal with the null case.
                    Position = 2,
                    Name = @"ProductId",
                    DeclaringType = ProductPackagingLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj) => obj.@ProductId,
                    Setter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj, global::System.Guid? value) => obj.@ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackagingLine).GetProperty(@"ProductId", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackagingLine, decimal>()
                {
                    // The Getter and Setter take the object by ref. For this class that is a
                    // reference to the caller's variable, and assignments go straight to the
                    // property on that instance.
                    Position = 3,
                    Name = @"Quantity",
                    DeclaringType = ProductPackagingLine,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj) => obj.@Quantity,
                    Setter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj, decimal value) => obj.@Quantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackagingLine).GetProperty(@"Quantity", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackagingLine, global::System.Guid?>()
                {
                    // MemberInfoFactory stays a lambda, so the GetProperty lookup runs only if
                    // someone calls it. The lookup matches name, the AllInstance binding flags,
                    // return type Guid? and an empty index-parameter list (Type.EmptyTypes, so no
                    // indexer can match).
                    Position = 4,
                    Name = @"UOMId",
                    DeclaringType = ProductPackagingLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj) => obj.@UOMId,
                    Setter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj, global::System.Guid? value) => obj.@UOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackagingLine).GetProperty(@"UOMId", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackagingLine, global::Shared.Common.Entities.ProductPackaging>()
                {
                    // A navigation property of reference type ProductPackaging. No non-nullable
                    // flags are set, so a null value stays allowed through both getter and setter.
                    Position = 5,
                    Name = @"ProductPackaging",
                    DeclaringType = ProductPackagingLine,
                    PropertyType = ProductPackaging,
                    Getter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj) => obj.@ProductPackaging,
                    Setter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj, global::Shared.Common.Entities.ProductPackaging value) => obj.@ProductPackaging = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackagingLine).GetProperty(@"ProductPackaging", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(global::Shared.Common.Entities.ProductPackaging), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackagingLine, global::Shared.Common.Entities.Product>()
                {
                    // Same pattern for the Product navigation property. It points at the Product
                    // type shape rather than at a Guid, so a consumer walking this shape descends
                    // into the full Product graph.
                    Position = 6,
                    Name = @"Product",
                    DeclaringType = ProductPackagingLine,
                    PropertyType = Product,
                    Getter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj) => obj.@Product,
                    Setter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj, global::Shared.Common.Entities.Product value) => obj.@Product = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackagingLine).GetProperty(@"Product", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(global::Shared.Common.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackagingLine, global::Shared.Common.Entities.UOM>()
                {
                    // UOM navigation property, paired with the UOMId key at position 4. The getter
                    // and setter each touch only their own property, so nothing here keeps the two
                    // in step.
                    Position = 7,
                    Name = @"UOM",
                    DeclaringType = ProductPackagingLine,
                    PropertyType = UOM,
                    Getter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj) => obj.@UOM,
                    Setter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj, global::Shared.Common.Entities.UOM value) => obj.@UOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductPackagingLine).GetProperty(@"UOM", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackagingLine, global::System.Guid?>()
                {
                    // Id is read and written through a ProductPackagingLine instance, but its
                    // MemberInfoFactory searches BaseDbEntity, where the property is declared. If
                    // the declaration moved to another type, this lookup would need the new type,
                    // or GetProperty would return null.
                    Position = 8,
                    Name = @"Id",
                    DeclaringType = ProductPackagingLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj) => obj.@Id,
                    Setter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj, global::System.Guid? value) => obj.@Id = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"Id", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackagingLine, global::System.Guid?>()
                {
                    // CreatedByUserId is another BaseDbEntity member, nullable Guid with both
                    // accessors public and no non-nullable flags.
                    Position = 9,
                    Name = @"CreatedByUserId",
                    DeclaringType = ProductPackagingLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj) => obj.@CreatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj, global::System.Guid? value) => obj.@CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"CreatedByUserId", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackagingLine, global::System.Guid?>()
                {
                    // UpdatedByUserId follows the same rules as CreatedByUserId above: inherited,
                    // nullable, read-write.
                    Position = 10,
                    Name = @"UpdatedByUserId",
                    DeclaringType = ProductPackagingLine,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj) => obj.@UpdatedByUserId,
                    Setter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj, global::System.Guid? value) => obj.@UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"UpdatedByUserId", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackagingLine, global::System.DateTime>()
                {
                    // DateTime is a value type, so CreatedAt is flagged non-nullable for both
                    // getter and setter. An unset value reads back as default(DateTime), not null.
                    Position = 11,
                    Name = @"CreatedAt",
                    DeclaringType = ProductPackagingLine,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj) => obj.@CreatedAt,
                    Setter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj, global::System.DateTime value) => obj.@CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"CreatedAt", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackagingLine, global::System.DateTime>()
                {
                    // UpdatedAt mirrors CreatedAt: inherited from BaseDbEntity, DateTime,
                    // non-nullable on both sides.
                    Position = 12,
                    Name = @"UpdatedAt",
                    DeclaringType = ProductPackagingLine,
                    PropertyType = DateTime,
                    Getter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj) => obj.@UpdatedAt,
                    Setter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj, global::System.DateTime value) => obj.@UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"UpdatedAt", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.Entities.ProductPackagingLine, bool>()
                {
                    // IsDeleted is the last position (13). A bool here reads as false when never
                    // assigned, since the value type has no null state.
                    Position = 13,
                    Name = @"IsDeleted",
                    DeclaringType = ProductPackagingLine,
                    PropertyType = Boolean,
                    Getter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj) => obj.@IsDeleted,
                    Setter = static (ref global::Shared.Common.Entities.ProductPackagingLine obj, bool value) => obj.@IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty(@"IsDeleted", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Constructor shape for ProductPackagingLine with EmptyArgumentState, meaning no arguments
        /// are collected. DefaultConstructor simply calls the parameterless constructor. After
        /// creation, values can reach the instance only through the setters declared in the
        /// property shapes above.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductPackagingLine()
        {
            // Returned as IConstructorShape, so callers see only the interface and not the
            // concrete generic arguments used here.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.Entities.ProductPackagingLine, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                // MethodBaseFactory passes Type.EmptyTypes to GetConstructor, so it matches only
                // the parameterless instance constructor, the same one DefaultConstructor calls.
                DeclaringType = ProductPackagingLine,
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductPackagingLine(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductPackagingLine).GetConstructor(global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>Gets an instance representing the type <see cref="global::Shared.Common.ValueObjects.ProductQuantity"/>.</summary>
        public ITypeShape<global::Shared.Common.ValueObjects.ProductQuantity> ProductQuantity => __ProductQuantity ?? __Init_Singleton(ref __ProductQuantity, __Create_ProductQuantity());
        /// <summary>
        /// Creates the ProductQuantity object shape. The ProductQuantity property returns the
        /// cached __ProductQuantity field when it is set, and otherwise evaluates this method
        /// before passing its result to __Init_Singleton with a ref to that field. Because the
        /// argument is evaluated first, two racing threads can each run this method.
        /// </summary>
        private ITypeShape<global::Shared.Common.ValueObjects.ProductQuantity> __Create_ProductQuantity()
        {
            // Only the shape object is built here. The property and constructor details stay
            // behind the factories set below.
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Shared.Common.ValueObjects.ProductQuantity>()
            {
                // The factories are method groups, not calls. The property and constructor
                // factories read DeclaringType = ProductQuantity, which goes back through the
                // caching property. Calling them here, before the field is set, would re-enter
                // this method and recurse.
                PropertiesFactory = __CreateProperties_ProductQuantity,
                ConstructorFactory = __CreateConstructor_ProductQuantity,
                IsRecordType = true,
                Provider = this,
            };
            // IsRecordType is set and Provider points back to this instance, so a consumer holding
            // the shape can reach the other shapes of this provider.
            return objectShape;
        }

        /// <summary>
        /// Builds the three ProductQuantity property shapes. None has a Setter or IsSetterPublic,
        /// so through these shapes the values are read-only and reach a new instance only through
        /// the constructor shape. Their order (ProductId, ProductPackagingId, Quantity) matches the
        /// constructor's parameter types Guid, Guid? and decimal.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductQuantity()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.ProductQuantity, global::System.Guid>()
                {
                    // ProductId is a non-nullable Guid here, so an unset value comes through as
                    // Guid.Empty rather than null.
                    Position = 0,
                    Name = @"ProductId",
                    DeclaringType = ProductQuantity,
                    PropertyType = Guid,
                    Getter = static (ref global::Shared.Common.ValueObjects.ProductQuantity obj) => obj.@ProductId,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.ProductQuantity).GetProperty(@"ProductId", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.ProductQuantity, global::System.Guid?>()
                {
                    // ProductPackagingId stays Guid? and carries no non-nullable flag, so a null
                    // getter result is allowed.
                    Position = 1,
                    Name = @"ProductPackagingId",
                    DeclaringType = ProductQuantity,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Shared.Common.ValueObjects.ProductQuantity obj) => obj.@ProductPackagingId,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.ProductQuantity).GetProperty(@"ProductPackagingId", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Shared.Common.ValueObjects.ProductQuantity, decimal>()
                {
                    // Quantity is decimal and flagged non-nullable. The same name at position 3 of
                    // ProductPackagingLine has the same type.
                    Position = 2,
                    Name = @"Quantity",
                    DeclaringType = ProductQuantity,
                    PropertyType = Decimal,
                    Getter = static (ref global::Shared.Common.ValueObjects.ProductQuantity obj) => obj.@Quantity,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.ProductQuantity).GetProperty(@"Quantity", global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Constructor shape that gathers three arguments in a SmallArgumentState over the tuple
        /// (Guid, Guid?, decimal) and then calls the record's constructor with them.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductQuantity()
        {
            // The tuple's type order, the order ParameterizedConstructor reads Item1 to Item3, and
            // the type array in MethodBaseFactory all follow the same Guid, Guid?, decimal
            // sequence. Changing the constructor's signature means updating all three together,
            // along with the parameter factory.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.ValueObjects.ProductQuantity, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid?, decimal)>>()
            {
                // ArgumentStateConstructor starts every state from a default tuple: Guid.Empty,
                // null and 0m. Any argument not filled in before ParameterizedConstructor runs is
                // passed in with that value. For example, with only Quantity 2.5 filled, the call
                // becomes new ProductQuantity(Guid.Empty, null, 2.5m).
                DeclaringType = ProductQuantity,
                ParametersFactory = __CreateConstructorParameters_ProductQuantity,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid?, decimal)>(default, 3, 7),
                ParameterizedConstructor = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid?, decimal)> state) => new global::Shared.Common.ValueObjects.ProductQuantity(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3),
                MethodBaseFactory = static () => typeof(global::Shared.Common.ValueObjects.ProductQuantity).GetConstructor(global::PolyType.Abstractions.BindingFlagsConstants.AllInstance, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid?), typeof(decimal) }, null),
                IsPublic = true,
            };
        }

    }
}
#pragma warning restore 219, 162
