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
                ParameterizedConstructor = new global::PolyType.Abstractions.Constructor<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.Guid, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.ValueTuple<global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.DateTime, global::Shared.Common.Enums.StockMovementDirection, decimal, global::System.ValueTuple<decimal, string, global::Shared.Common.Enums.StockStatus, decimal, decimal, global::Shared.Common.Entities.Document, global::Shared.Common.Entities.Product, global::System.ValueTuple<global::Shared.Common.Entities.ProductPackaging, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.Location, global::Shared.Common.Entities.UOM, global::Shared.Common.Entities.HandlingUnit, global::Shared.Common.Entities.Lot, global::Shared.Common.Entities.Lot, global::System.ValueTuple<global::Shared.Common.Entities.ProductionBatch>>>>>>, global::Shared.Common.ValueObjects.StockMovement>(static (ref state) =>
                {
                    var obj = new global::Shared.Common.ValueObjects.StockMovement()
                    {
                        MovementId = state.Arguments.Item1,
                        DocumentId = state.Arguments.Item2,
                        ProductId = state.Arguments.Item3,
                        ProductPackagingId = state.Arguments.Item4,
                        LocationId = state.Arguments.Item5,
                        CounterpartLocationId = state.Arguments.Item6,
                        UOMId = state.Arguments.Item7,
                        HandlingUnitId = state.Arguments.Item8,
                        LotId = state.Arguments.Item9,
                        OutputLotId = state.Arguments.Item10,
                        ProductionBatchId = state.Arguments.Item11,
                        Date = state.Arguments.Item12,
                        Direction = state.Arguments.Item13,
                    };
                    if (state.IsArgumentSet(13)) obj.Quantity = state.Arguments.Item14;
                    if (state.IsArgumentSet(14)) obj.UOMFactor = state.Arguments.Item15;
                    if (state.IsArgumentSet(15)) obj.Type = state.Arguments.Item16;
                    if (state.IsArgumentSet(16)) obj.Status = state.Arguments.Item17;
                    if (state.IsArgumentSet(17)) obj.Available = state.Arguments.Item18;
                    if (state.IsArgumentSet(18)) obj.Total = state.Arguments.Item19;
                    if (state.IsArgumentSet(19)) obj.Document = state.Arguments.Item20;
                    if (state.IsArgumentSet(20)) obj.Product = state.Arguments.Item21;
                    if (state.IsArgumentSet(21)) obj.ProductPackaging = state.Arguments.Item22;
                    if (state.IsArgumentSet(22)) obj.Location = state.Arguments.Item23;
                    if (state.IsArgumentSet(23)) obj.CounterpartLocation = state.Arguments.Item24;
                    if (state.IsArgumentSet(24)) obj.UOM = state.Arguments.Item25;
                    if (state.IsArgumentSet(25)) obj.HandlingUnit = state.Arguments.Item26;
                    if (state.IsArgumentSet(26)) obj.Lot = state.Arguments.Item27;
                    if (state.IsArgumentSet(27)) obj.OutputLot = state.Arguments.Item28;
                    if (state.IsArgumentSet(28)) obj.ProductionBatch = state.Arguments.Item29;
                    return obj;
                }),
                MethodBaseFactory = () =>
                {
                    return typeof(global::Shared.Common.ValueObjects.StockMovement).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, global::System.Type.EmptyTypes, null);
                },
                IsPublic = true,
            };
        }
    }
}
