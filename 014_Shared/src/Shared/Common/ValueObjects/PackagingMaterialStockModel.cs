namespace Shared.Common.ValueObjects;

using Shared.Common.Entities;

/// <summary>
/// PackagingMaterialstock presentation for client ui based on the products used (column ProductId) in a production
/// </summary>
// this type in a 'wrapped' shape is created for it's endpoint (Read_PackagingMaterialStock.V1.Response)
// see the endpoint for reference
public partial record PackagingMaterialStockModel
{
    public required Product Product { get; init; }

    public required UOM UOM { get; init; }

    public required decimal RequiredQuantity { get; init; }

    public required decimal AvailableQuantity { get; set; }

    public string Color => EvaluateColor();

}
