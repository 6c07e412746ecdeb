using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Common.Models;
public partial class DocumentLineModel : BaseEntityModel<DocumentLine, DocumentLineModel>
{
    private void RefreshUomOptions()
    {
        try
        {
            UomOptions.Clear();
            if (Product == null)
            {
                return;            // no product yet → no options
            }

            // 1) Base unit first
            UomOptions.Add(new UomOption
            {
                Uom = Product.UOM!,
                ToBaseFactor = 1m,
                UomFactor = Product.UOM!.Factor,
                UseInSales = true,
                UseInPurchase = true,
                AutoPack = false,
                IsDefaultSalesUom = Product.UOM!.Id == Product.DefaultSalesUOM?.Id,
                IsDefaultPurchaseUom = Product.UOM!.Id == Product.DefaultPurchaseUOM?.Id
            });

            // 2) Then all ProductUom entries (incl. wholesale pack, etc.)
            foreach (var pu in Product.ProductUoms)
            {
                UomOptions.Add(new UomOption
                {
                    Uom = pu.UOM!,
                    ToBaseFactor = pu.ToBaseFactor,
                    UomFactor = pu.ToBaseFactor,
                    UseInSales = pu.UseInSales,
                    UseInPurchase = pu.UseInPurchase,
                    AutoPack = pu.AutoPack,
                    IsDefaultSalesUom = pu.UOM?.Id == Product.DefaultSalesUOM?.Id,
                    IsDefaultPurchaseUom = pu.UOM?.Id == Product.DefaultPurchaseUOM?.Id
                });
            }
        }
        finally
        {
            OnPropertyChanged(nameof(UomOptions));
            OnPropertyChanged(nameof(PurchaseUomOptions));
            OnPropertyChanged(nameof(SalesUomOptions));
        }
    }
}
