/*
 * Builds a supply view model from its entity and derives each batch's numeric zones from the zone
 * ranges of its supply model. The constructor mirrors batch entities into batch models and copies
 * ZonesStr into ZoneIds before attaching the ZoneIds handler. It then subscribes to batch changes
 * across the run's active supplies and rewrites ZoneIds and ZonesStr on each changed batch.
 */
using DynamicData;
using DynamicData.Binding;
using Shared.Common.Entities;
using System.Reactive.Linq;

namespace Shared.Common.Models
{
    public partial class ProductionRunSupplyModel : BaseEntityModel<ProductionRunSupply>
    {
        public ProductionRunSupplyModel(ProductionRunSupply productionRunSupply, ProductionRunModel productionRunModel) : base(productionRunSupply)
        {
            this.ProductionRun = productionRunModel;
            productionRunSupply.ProductionRunSupplyBatches ??= [];
            // A null batch list becomes empty so SyncCollection always has a source to mirror.
            this.SyncCollection(productionRunSupply.ProductionRunSupplyBatches, this.ProductionRunSupplyBatches, prpb => new ProductionRunSupplyBatchModel(prpb, this));

            // Entries are trimmed, blanks dropped, duplicates removed and sorted as strings, so
            // "10" comes before "2".
            List<string> sortedStringList = [.. productionRunSupply.ZonesStr

                .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)

                .Distinct()

                .OrderBy(x => x)];

            this.ZoneIds.Clear();

            foreach (string s in sortedStringList)
            {
                this.ZoneIds.Add(s);
            }

            this.ZoneIds.CollectionChanged += ZoneIds_CollectionChanged;

            _disposables.Add(this.ProductionRun.ActiveProductionRunSupplies.ToObservableChangeSet()
                .AutoRefresh(b => b.IsActive)
                .MergeMany(b => b.ProductionRunSupplyBatches.ToObservableChangeSet())
                .Subscribe(setOfBatches =>
                {
                    // AutoRefresh re-emits when a supply's IsActive changes, and MergeMany joins
                    // every supply's batch changes into one stream, so each change here is for one
                    // batch model.
                    foreach (var prsb in setOfBatches)
                    {
                        if (prsb.Item.Current.ProductionRunSupplyModel != null)
                        {
                            var distinctLanes = prsb.Item.Current.ProductionRunSupplyModel.ZoneIds
                                .Select(s =>
                                {
                                    // Each entry is read as comma-separated "a:b" ranges: a parsed
                                    // start adds a, then a+1 through b. For example, "1:3" gives
                                    // 1,2,3, and "5" gives only 5 because its last bound equals
                                    // its first. "3:1" gives only 3, and a start that cannot be
                                    // parsed gives nothing.
                                    var severalZoneRanges = s.Split(',');

                                    var oneZoneRange = severalZoneRanges.Select(r =>
                                    {
                                        var bounds = r.Split(':');

                                        var parsedBounds = new List<int>();

                                        int? a = int.TryParse(bounds.FirstOrDefault(), out var resultA) == true ? resultA : null;

                                        if (a.HasValue)
                                        {
                                            parsedBounds.Add(a.Value);

                                            int? b = int.TryParse(bounds.LastOrDefault(), out var resultB) == true ? resultB : null;

                                            if (b.HasValue)
                                            {
                                                for (int i = a!.Value + 1; i <= b.Value; i++)
                                                {
                                                    parsedBounds.Add(i);
                                                }
                                            }
                                        }

                                        return parsedBounds;
                                    }).SelectMany(x => x).ToList();

                                    return oneZoneRange;
                                }).SelectMany(t => t).Distinct().OrderBy(x => x).ToList();

                            prsb.Item.Current.ZoneIds.Clear();

                            foreach (var item in distinctLanes)
                            {
                                prsb.Item.Current.ZoneIds.Add(item);
                            };

                            // Container indices of the zone's mapped levels are shifted to start
                            // at 1 and sorted. With no zone or runtime zones, the sequence is
                            // empty.
                            var intList = prsb.Item.Current.ProductionRunSupplyModel.Zone?.FlowRuntimeZones
                                ?.SelectMany(fmz => fmz.FlowMappedZoneLevels.Select(l => l.ContainerIndex + 1)).OrderBy(x => x)
                                ?? Enumerable.Empty<int>();

                            prsb.Item.Current.ZonesStr = string.Join(',', intList);
                        }
                        else
                        {
                            // A batch without a supply model is left with no zones.
                            prsb.Item.Current.ZonesStr = string.Empty;
                            prsb.Item.Current.ZoneIds.Clear();
                        }

                        // In both branches, the ZonesStr that remains is the comma-joined ZoneIds
                        // of the batch, for example "1,2,3,5".
                        prsb.Item.Current.ZonesStr = string.Join(',', prsb.Item.Current.ZoneIds);
                    }
                }));
        }
    }
}
