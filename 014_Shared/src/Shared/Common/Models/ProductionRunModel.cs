using Shared.Common.Dtos;
using Shared.Common.Entities;
using Shared.Common.Util;

namespace Shared.Common.Models;
public partial class ProductionRunModel : BaseEntityModel<ProductionRun, ProductionRunModel>
{
    public List<LaneOutputDto> GetLaneOutputs()
    {
        if (ActiveProductionBatches.Count == 0)
        {
            return [];
        }

        var laneOutputs = new List<LaneOutputDto>();
        foreach (var prp in ActiveProductionRunProducts)
        {
            var prodBatch = prp.CurrentProductionBatch;
            if (prodBatch is null)
            {
                continue;
            }

            foreach (var lane in prp.Lanes)
            {
                var quant = (decimal)prp.BOM.FreshEggQuantity;
                if (prp.ProductPackaging != null)
                {
                    quant *= prp.ProductPackaging.Quantity;
                }

                laneOutputs.Add(new LaneOutputDto
                {
                    Lane = lane,
                    PackingCenterCode = PackingCenterLocation.PackingCentreCode,
                    PackingCenterName = PackingCenterLocation.Name,
                    ProductName = prp.Product.Name,
                    Quantity = quant,
                    EggGrade = prp.Product.EggGrade.Name,
                    EggSize = ProductUtil.GetEggSizeCode(prp.Product),
                    EggSizeDescription = ProductUtil.GetEggSizeDescription(prp.Product),
                    LotCode = prodBatch.BatchCode,
                    TradeLotCode = prodBatch.TradeLotCode,
                    PackingDate = Date,
                    BestBeforeDate = prp.BestBeforeDate!.Value,
                    Gtin = prp.ProductPackaging == null ? prp.Product.GTIN : prp.ProductPackaging.GTIN
                });
            }
        }

        return laneOutputs.OrderBy(lo => lo.Lane).ToList();
    }
}
