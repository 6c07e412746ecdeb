#pragma warning disable CS8669 // NRT annotation are being used outside of a nullable annotation context.
#pragma warning disable CS8714 // The type cannot be used as type parameter in the generic type or method.
#pragma warning disable CS1573 // Parameter has no matching param tag in the XML comment (but other parameters do)
#pragma warning disable CS0612 // Type or member is obsolete
namespace PolyType.SourceGenerator
{
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using System.Reflection;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private IConstructorShape __CreateConstructor_ProductionRunSupply()
        {
            return new SourceGenConstructorShape<global::Shared.Common.Entities.ProductionRunSupply, EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupply>)ProductionRunSupply,
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductionRunSupply(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupply).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        public ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch> ProductionRunSupplyBatch => __ProductionRunSupplyBatch ?? __Init_Singleton(ref __ProductionRunSupplyBatch, __Create_ProductionRunSupplyBatch());
        private ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch> __Create_ProductionRunSupplyBatch()
        {
            return new SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>
            {
                PropertiesFactory = __CreateProperties_ProductionRunSupplyBatch,
                ConstructorFactory = __CreateConstructor_ProductionRunSupplyBatch,
                Provider = this,
            };
        }
        private IPropertyShape[] __CreateProperties_ProductionRunSupplyBatch() =>
        [
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, global::System.Guid?>()
            {
                Position = 0,
                Name = "ProductionRunSupplyId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.ProductionRunSupplyId,
                Setter = static (ref obj, value) => obj.ProductionRunSupplyId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyBatch).GetProperty("ProductionRunSupplyId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, global::System.Guid?>()
            {
                Position = 1,
                Name = "ProductionBatchId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.ProductionBatchId,
                Setter = static (ref obj, value) => obj.ProductionBatchId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyBatch).GetProperty("ProductionBatchId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, bool>()
            {
                Position = 2,
                Name = "IsConfirmed",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                PropertyType = Boolean,
                Getter = static obj => obj.IsConfirmed,
                Setter = static (ref obj, value) => obj.IsConfirmed = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyBatch).GetProperty("IsConfirmed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, decimal>()
            {
                Position = 3,
                Name = "DirtyQuantity",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                PropertyType = Decimal,
                Getter = static obj => obj.DirtyQuantity,
                Setter = static (ref obj, value) => obj.DirtyQuantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyBatch).GetProperty("DirtyQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, decimal>()
            {
                Position = 4,
                Name = "CrackedQuantity",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                PropertyType = Decimal,
                Getter = static obj => obj.CrackedQuantity,
                Setter = static (ref obj, value) => obj.CrackedQuantity = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyBatch).GetProperty("CrackedQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, global::System.Guid?>()
            {
                Position = 5,
                Name = "Id",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, global::System.Guid?>()
            {
                Position = 6,
                Name = "CreatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, global::System.Guid?>()
            {
                Position = 7,
                Name = "UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, global::System.DateTime>()
            {
                Position = 8,
                Name = "CreatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                PropertyType = DateTime,
                Getter = static obj => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, global::System.DateTime>()
            {
                Position = 9,
                Name = "UpdatedAt",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                PropertyType = DateTime,
                Getter = static obj => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, bool>()
            {
                Position = 10,
                Name = "IsDeleted",
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                PropertyType = Boolean,
                Getter = static obj => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Shared.Common.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];
        private IConstructorShape __CreateConstructor_ProductionRunSupplyBatch()
        {
            return new SourceGenConstructorShape<global::Shared.Common.Entities.ProductionRunSupplyBatch, EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyBatch>)ProductionRunSupplyBatch,
                DefaultConstructor = static () => new global::Shared.Common.Entities.ProductionRunSupplyBatch(),
                MethodBaseFactory = static () => typeof(global::Shared.Common.Entities.ProductionRunSupplyBatch).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        public ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyStatus> ProductionRunSupplyStatus => __ProductionRunSupplyStatus ?? __Init_Singleton(ref __ProductionRunSupplyStatus, __Create_ProductionRunSupplyStatus());
        private ITypeShape<global::Shared.Common.Entities.ProductionRunSupplyStatus> __Create_ProductionRunSupplyStatus()
        {
            return new SourceGenObjectTypeShape<global::Shared.Common.Entities.ProductionRunSupplyStatus>
            {
                PropertiesFactory = __CreateProperties_ProductionRunSupplyStatus,
                ConstructorFactory = __CreateConstructor_ProductionRunSupplyStatus,
                Provider = this,
            };
        }
    }
}
#pragma warning restore CS0612 // Type or member is obsolete
#pragma warning restore CS1573 // Parameter has no matching param tag in the XML comment (but other parameters do)
#pragma warning restore CS8714 // The type cannot be used as type parameter in the generic type or method.
#pragma warning restore CS8669 // NRT annotation are being used outside of a nullable annotation context.
