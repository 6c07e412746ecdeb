/*
 * Exposes a production requirement as read-only properties for display, plus an expand flag that
 * belongs only to the model. Dates, quantities, packaging IDs and customer breakdown are all read
 * straight from the wrapped value.
 */
using CommunityToolkit.Mvvm.ComponentModel;

using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;
public partial class ProductionRequirementModel : BaseEntityModel<ValueObjects.ProductionRequirement>
{
    /// <summary>
    /// The toolkit generates an observable IsExpanded property from this field, which is why the
    /// class is partial. The flag is not stored on the wrapped requirement.
    /// </summary>
    [ObservableProperty]
    private bool _isExpanded;

    public ProductionRequirementModel(ValueObjects.ProductionRequirement permission) : base(permission)
    {

    }
    public DateTime PromisedDeliveryDate => _entity.PromisedDeliveryDate;

    public Product Product => _entity.Product;
    public UOM Uom => _entity.Uom;

    public decimal OrderedQuantity => _entity.OrderedQuantity;
    public decimal QuantityInStock => _entity.QuantityInStock;
    public decimal QuantityToProduce => _entity.QuantityToProduce;

    public List<Guid> ProductPackagingIds => _entity.ProductPackagingIds;

    public IReadOnlyList<CustomerDemand> CustomerBreakdown => _entity.CustomerBreakdown;
}
