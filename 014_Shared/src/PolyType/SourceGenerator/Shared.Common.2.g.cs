#nullable enable
namespace PolyType.SourceGenerator
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private IPropertyShape[] __CreateProperties_StockMovement()
        {
            return
            [
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::System.Guid>
                {
                    Position = 0,
                    Name = @"MovementId",
                    DeclaringType = StockMovement,
                    PropertyType = Guid,
                    Getter = static obj => obj.MovementId,
                    Setter = static (ref obj, value) => obj.MovementId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("MovementId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::System.Guid>
                {
                    Position = 1,
                    Name = @"DocumentId",
                    DeclaringType = StockMovement,
                    PropertyType = Guid,
                    Getter = static obj => obj.DocumentId,
                    Setter = static (ref obj, value) => obj.DocumentId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("DocumentId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::System.Guid>
                {
                    Position = 2,
                    Name = @"ProductId",
                    DeclaringType = StockMovement,
                    PropertyType = Guid,
                    Getter = static obj => obj.ProductId,
                    Setter = static (ref obj, value) => obj.ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("ProductId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::System.Guid?>
                {
                    Position = 3,
                    Name = @"ProductPackagingId",
                    DeclaringType = StockMovement,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.ProductPackagingId,
                    Setter = static (ref obj, value) => obj.ProductPackagingId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("ProductPackagingId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::System.Guid>
                {
                    Position = 4,
                    Name = @"LocationId",
                    DeclaringType = StockMovement,
                    PropertyType = Guid,
                    Getter = static obj => obj.LocationId,
                    Setter = static (ref obj, value) => obj.LocationId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("LocationId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::System.Guid?>
                {
                    Position = 5,
                    Name = @"CounterpartLocationId",
                    DeclaringType = StockMovement,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.CounterpartLocationId,
                    Setter = static (ref obj, value) => obj.CounterpartLocationId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("CounterpartLocationId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::System.Guid>
                {
                    Position = 6,
                    Name = @"UOMId",
                    DeclaringType = StockMovement,
                    PropertyType = Guid,
                    Getter = static obj => obj.UOMId,
                    Setter = static (ref obj, value) => obj.UOMId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("UOMId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::System.Guid?>
                {
                    Position = 7,
                    Name = @"HandlingUnitId",
                    DeclaringType = StockMovement,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.HandlingUnitId,
                    Setter = static (ref obj, value) => obj.HandlingUnitId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("HandlingUnitId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::System.Guid?>
                {
                    Position = 8,
                    Name = @"LotId",
                    DeclaringType = StockMovement,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.LotId,
                    Setter = static (ref obj, value) => obj.LotId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("LotId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::System.Guid?>
                {
                    Position = 9,
                    Name = @"OutputLotId",
                    DeclaringType = StockMovement,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.OutputLotId,
                    Setter = static (ref obj, value) => obj.OutputLotId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("OutputLotId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::System.Guid?>
                {
                    Position = 10,
                    Name = @"ProductionBatchId",
                    DeclaringType = StockMovement,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.ProductionBatchId,
                    Setter = static (ref obj, value) => obj.ProductionBatchId = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("ProductionBatchId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::System.DateTime>
                {
                    Position = 11,
                    Name = @"Date",
                    DeclaringType = StockMovement,
                    PropertyType = DateTime,
                    Getter = static obj => obj.Date,
                    Setter = static (ref obj, value) => obj.Date = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("Date", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, decimal>
                {
                    Position = 12,
                    Name = @"Quantity",
                    DeclaringType = StockMovement,
                    PropertyType = Decimal,
                    Getter = static obj => obj.Quantity,
                    Setter = static (ref obj, value) => obj.Quantity = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("Quantity", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(decimal), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, decimal>
                {
                    Position = 13,
                    Name = @"UOMFactor",
                    DeclaringType = StockMovement,
                    PropertyType = Decimal,
                    Getter = static obj => obj.UOMFactor,
                    Setter = static (ref obj, value) => obj.UOMFactor = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("UOMFactor", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(decimal), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, string>
                {
                    Position = 14,
                    Name = @"Type",
                    DeclaringType = StockMovement,
                    PropertyType = String,
                    Getter = static obj => obj.Type,
                    Setter = static (ref obj, value) => obj.Type = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("Type", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Enums.StockStatus>
                {
                    Position = 15,
                    Name = @"Status",
                    DeclaringType = StockMovement,
                    PropertyType = StockStatus,
                    Getter = static obj => obj.Status,
                    Setter = static (ref obj, value) => obj.Status = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("Status", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.StockStatus), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Enums.StockMovementDirection>
                {
                    Position = 16,
                    Name = @"Direction",
                    DeclaringType = StockMovement,
                    PropertyType = StockMovementDirection,
                    Getter = static obj => obj.Direction,
                    Setter = static (ref obj, value) => obj.Direction = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("Direction", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Enums.StockMovementDirection), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, decimal>
                {
                    Position = 17,
                    Name = @"Available",
                    DeclaringType = StockMovement,
                    PropertyType = Decimal,
                    Getter = static obj => obj.Available,
                    Setter = static (ref obj, value) => obj.Available = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("Available", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(decimal), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, decimal>
                {
                    Position = 18,
                    Name = @"Total",
                    DeclaringType = StockMovement,
                    PropertyType = Decimal,
                    Getter = static obj => obj.Total,
                    Setter = static (ref obj, value) => obj.Total = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("Total", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(decimal), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Entities.Document>
                {
                    Position = 19,
                    Name = @"Document",
                    DeclaringType = StockMovement,
                    PropertyType = Document,
                    Getter = static obj => obj.Document,
                    Setter = static (ref obj, value) => obj.Document = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("Document", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Document), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Entities.Product>
                {
                    Position = 20,
                    Name = @"Product",
                    DeclaringType = StockMovement,
                    PropertyType = Product,
                    Getter = static obj => obj.Product,
                    Setter = static (ref obj, value) => obj.Product = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("Product", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Product), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Entities.ProductPackaging>
                {
                    Position = 21,
                    Name = @"ProductPackaging",
                    DeclaringType = StockMovement,
                    PropertyType = ProductPackaging,
                    Getter = static obj => obj.ProductPackaging,
                    Setter = static (ref obj, value) => obj.ProductPackaging = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("ProductPackaging", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.ProductPackaging), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Entities.Location>
                {
                    Position = 22,
                    Name = @"Location",
                    DeclaringType = StockMovement,
                    PropertyType = Location,
                    Getter = static obj => obj.Location,
                    Setter = static (ref obj, value) => obj.Location = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("Location", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Location), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Entities.Location>
                {
                    Position = 23,
                    Name = @"CounterpartLocation",
                    DeclaringType = StockMovement,
                    PropertyType = Location,
                    Getter = static obj => obj.CounterpartLocation,
                    Setter = static (ref obj, value) => obj.CounterpartLocation = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("CounterpartLocation", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Location), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Entities.UOM>
                {
                    Position = 24,
                    Name = @"UOM",
                    DeclaringType = StockMovement,
                    PropertyType = UOM,
                    Getter = static obj => obj.UOM,
                    Setter = static (ref obj, value) => obj.UOM = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("UOM", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Entities.HandlingUnit>
                {
                    Position = 25,
                    Name = @"HandlingUnit",
                    DeclaringType = StockMovement,
                    PropertyType = HandlingUnit,
                    Getter = static obj => obj.HandlingUnit,
                    Setter = static (ref obj, value) => obj.HandlingUnit = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("HandlingUnit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.HandlingUnit), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Entities.Lot>
                {
                    Position = 26,
                    Name = @"Lot",
                    DeclaringType = StockMovement,
                    PropertyType = Lot,
                    Getter = static obj => obj.Lot,
                    Setter = static (ref obj, value) => obj.Lot = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("Lot", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Lot), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Entities.Lot>
                {
                    Position = 27,
                    Name = @"OutputLot",
                    DeclaringType = StockMovement,
                    PropertyType = Lot,
                    Getter = static obj => obj.OutputLot,
                    Setter = static (ref obj, value) => obj.OutputLot = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("OutputLot", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Lot), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Entities.ProductionBatch>
                {
                    Position = 28,
                    Name = @"ProductionBatch",
                    DeclaringType = StockMovement,
                    PropertyType = ProductionBatch,
                    Getter = static obj => obj.ProductionBatch,
                    Setter = static (ref obj, value) => obj.ProductionBatch = value,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("ProductionBatch", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.ProductionBatch), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Entities.UOM>
                {
                    Position = 29,
                    Name = @"ProductUOM",
                    DeclaringType = StockMovement,
                    PropertyType = UOM,
                    Getter = static obj => obj.ProductUOM,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("ProductUOM", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.UOM), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Entities.Location>
                {
                    Position = 30,
                    Name = @"FromLocation",
                    DeclaringType = StockMovement,
                    PropertyType = Location,
                    Getter = static obj => obj.FromLocation,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("FromLocation", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Location), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Entities.Location>
                {
                    Position = 31,
                    Name = @"ToLocation",
                    DeclaringType = StockMovement,
                    PropertyType = Location,
                    Getter = static obj => obj.ToLocation,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("ToLocation", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Location), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Entities.Customer>
                {
                    Position = 32,
                    Name = @"Customer",
                    DeclaringType = StockMovement,
                    PropertyType = Customer,
                    Getter = static obj => obj.Customer,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("Customer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Customer), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                },
                new SourceGenPropertyShape<global::Shared.Common.ValueObjects.StockMovement, global::Shared.Common.Entities.Supplier>
                {
                    Position = 33,
                    Name = @"Supplier",
                    DeclaringType = StockMovement,
                    PropertyType = Supplier,
                    Getter = static obj => obj.Supplier,
                    MemberInfoFactory = static () => typeof(global::Shared.Common.ValueObjects.StockMovement).GetProperty("Supplier", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Shared.Common.Entities.Supplier), global::System.Array.Empty<Type>(), null),
                    IsGetterPublic = true,
                },
            ];
        }
    }
}
