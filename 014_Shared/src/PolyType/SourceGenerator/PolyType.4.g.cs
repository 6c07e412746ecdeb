#pragma warning disable
namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.3.1+a887f0b4e3")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Shared_Common : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private const ulong __RequiredMembersMask_StockMovement = 8191ul;

        public ITypeShape<global::System.DateTime> DateTime { get; }
        public ITypeShape<global::Shared.Common.Entities.Document> Document { get; }
        public ITypeShape<global::System.Guid> Guid { get; }
        public ITypeShape<global::Shared.Common.Entities.HandlingUnit> HandlingUnit { get; }
        public ITypeShape<global::Shared.Common.Entities.Location> Location { get; }
        public ITypeShape<global::Shared.Common.Entities.Lot> Lot { get; }
        public ITypeShape<global::Shared.Common.Entities.Product> Product { get; }
        public ITypeShape<global::Shared.Common.Entities.ProductionBatch> ProductionBatch { get; }
        public ITypeShape<global::Shared.Common.Entities.ProductPackaging> ProductPackaging { get; }
        public ITypeShape<global::Shared.Common.ValueObjects.StockMovement> StockMovement { get; }
        public ITypeShape<global::Shared.Common.Enums.StockMovementDirection> StockMovementDirection { get; }
        public ITypeShape<global::Shared.Common.Enums.StockStatus> StockStatus { get; }
        public ITypeShape<global::Shared.Common.Entities.UOM> UOM { get; }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_StockMovement()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Shared.Common.ValueObjects.StockMovement, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.Guid, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.ValueTuple<global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::Shared.Common.Enums.StockMovementDirection, decimal, global::System.ValueTuple<decimal, string, global::Shared.Common.Enums.StockStatus, decimal, decimal, global::Shared.Common.Entities.Document, global::Shared.Common.Entities.Product, global::System.ValueTuple<global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.UOM, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.Lot, global::System.ValueTuple<global::Shared.Common.Entities.ProductionBatch>>>>>>>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Shared.Common.ValueObjects.StockMovement>)StockMovement,
                ParametersFactory = __CreateConstructorParameters_StockMovement,
                ArgumentStateConstructor = () =>
                {
                    return new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.Guid, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.ValueTuple<global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::Shared.Common.Enums.StockMovementDirection, decimal, global::System.ValueTuple<decimal, string, global::Shared.Common.Enums.StockStatus, decimal, decimal, global::Shared.Common.Entities.Document, global::Shared.Common.Entities.Product, global::System.ValueTuple<global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.UOM, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.Lot, global::System.ValueTuple<global::Shared.Common.Entities.ProductionBatch>>>>>>(default(global::System.ValueTuple<global::System.Guid, global::System.Guid, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.ValueTuple<global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::Shared.Common.Enums.StockMovementDirection, decimal, global::System.ValueTuple<decimal, string, global::Shared.Common.Enums.StockStatus, decimal, decimal, global::Shared.Common.Entities.Document, global::Shared.Common.Entities.Product, global::System.ValueTuple<global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.UOM, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.Lot, global::System.ValueTuple<global::Shared.Common.Entities.ProductionBatch>>>>>), 29, __RequiredMembersMask_StockMovement);
                },
                ParameterizedConstructor = new global::PolyType.Abstractions.Constructor<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.Guid, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.ValueTuple<global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::Shared.Common.Enums.StockMovementDirection, decimal, global::System.ValueTuple<decimal, string, global::Shared.Common.Enums.StockStatus, decimal, decimal, global::Shared.Common.Entities.Document, global::Shared.Common.Entities.Product, global::System.ValueTuple<global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.UOM, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.Lot, global::System.ValueTuple<global::Shared.Common.Entities.ProductionBatch>>>>>>, global::Shared.Common.ValueObjects.StockMovement>(static (ref state) => new global::Shared.Common.ValueObjects.StockMovement()),
                MethodBaseFactory = () =>
                {
                    return typeof(global::Shared.Common.ValueObjects.StockMovement).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, global::System.Type.EmptyTypes, null);
                },
                IsPublic = true,
            };
        }
    }
}
