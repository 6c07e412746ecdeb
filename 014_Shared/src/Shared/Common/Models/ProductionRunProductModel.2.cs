/*
 * Builds a product view model from its entity and keeps the lanes of each batch in step with the
 * flow's container count. The constructor mirrors batch entities into batch models, copies
 * LanesStr into Lanes before attaching the Lanes handler, and then reacts to batch changes across
 * the run's active products.
 */
using DynamicData;
using DynamicData.Binding;
using Shared.Common.Entities;
using Shared.Common.Util;
using System.Reactive.Linq;

namespace Shared.Common.Models
{
    public partial class ProductionRunProductModel : BaseEntityModel<ProductionRunProduct>
    {
        public ProductionRunProductModel(ProductionRunProduct productionRunProduct, ProductionRunModel productionRunModel) : base(productionRunProduct)
        {
            this.ProductionRun = productionRunModel;
            // A null batch list becomes empty so SyncCollection always has a source to mirror.
            productionRunProduct.ProductionRunProductBatches ??= [];
            this.SyncCollection(productionRunProduct.ProductionRunProductBatches, this.ProductionRunProductBatches, prpb => new ProductionRunProductBatchModel(prpb, this));

            // LanesStr is rewritten from the parsed values, so it keeps only what
            // ParseCommaSeparatedInts accepted, joined by commas without spaces.
            var intList = DelimitedListUtil.ParseCommaSeparatedInts(productionRunProduct.LanesStr);
            this.LanesStr = string.Join(',', intList);
            this.Lanes.Clear();
            foreach (var x in intList)
            {
                this.Lanes.Add(x);
            }

            this.Lanes.CollectionChanged += Lanes_CollectionChanged;

            // Subscribe to the dynamic observable
            _disposables.Add(ProductionRun.ActiveProductionRunProducts.ToObservableChangeSet()
                .AutoRefresh(b => b.IsActive)
                .MergeMany(b => b.ProductionRunProductBatches.ToObservableChangeSet())
                .Subscribe(setsOfBatches =>
                {
                    // AutoRefresh re-emits when a product's IsActive changes, and MergeMany joins
                    // every product's batch changes into one stream, so each change here is for
                    // one batch model.
                    foreach(var setOfBatches in setsOfBatches)
                    {
                        if(setOfBatches.Item.Current.ProductionRunModel?.Flow is FlowModel flowModel)
                        {
                            var expectedLaneCount = flowModel.ContainerQty;

                            // With ContainerQty 4 and a run Quantity of 2, a batch that holds 3
                            // lanes is reset to 0,1, while a batch that holds 4 lanes only loses
                            // entries of 4 or more.
                            if(setOfBatches.Item.Current.Lanes.Count != expectedLaneCount)
                            {
                                setOfBatches.Item.Current.Lanes.Clear();

                                for (int i = 0; i < setOfBatches.Item.Current.ProductionRunModel.Quantity && i < expectedLaneCount; i++)
                                {
                                    setOfBatches.Item.Current.Lanes.Add(i);
                                }
                            }
                            else
                            {
                                var itemsToRemove = setOfBatches.Item.Current.Lanes.Where(l => l >= expectedLaneCount).ToList();
                                itemsToRemove.ForEach(l => setOfBatches.Item.Current.Lanes.Remove(l));
                            }
                        }
                        else
                        {
                            // Without a flow there is no lane count, so the batch is left with no
                            // lanes.
                            setOfBatches.Item.Current.Lanes.Clear();
                        }

                        // LanesStr is rebuilt from Lanes after every change.
                        setOfBatches.Item.Current.LanesStr = string.Join(',', setOfBatches.Item.Current.Lanes);
                    }
                }));
        }
    }
}
