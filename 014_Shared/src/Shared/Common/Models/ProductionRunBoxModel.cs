/*
 * Exposes a production-run box entity as a bindable model tied to its parent batch model. Its
 * setters write through to the wrapped entity via SetProperty. Labeling and confirmation are the
 * only states settable from outside, and each raises a notification for its derived flag.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;

namespace Shared.Common.Models
{

    public partial class ProductionRunBoxModel: BaseEntityModel<ProductionRunBox>
    {
        /// <summary>
        /// Assigned only in the constructor, so it stays the batch model passed in at creation.
        /// </summary>
        public ProductionRunProductBatchModel ProductionRunProductBatch { get; private set; }

        

        public ProductionRunBoxModel(ProductionRunBox productionRunBox,ProductionRunProductBatchModel productionRunProductBatch) : base(productionRunBox)
        {
            ProductionRunProductBatch = productionRunProductBatch;
        }

        public Guid? Id => _entity.Id;

        /// <summary>
        /// SetProperty compares the old and new values and then writes the new value into the
        /// entity through the lambda. The other private setters follow the same pattern.
        /// </summary>
        public Guid? ProductionRunProductBatchId { get => _entity.ProductionRunProductBatchId; private set => SetProperty(_entity.ProductionRunProductBatchId, value, _entity, (u, n) => u.ProductionRunProductBatchId = n); }

        public string? Gtin { get => _entity.Gtin; private set => SetProperty(_entity.Gtin, value, _entity, (u, n) => u.Gtin = n); }

        public string? BoxCode { get => _entity.BoxCode; private set => SetProperty(_entity.BoxCode, value, _entity, (u, n) => u.BoxCode = n); }
        
        public DateTime? LabeledAt { get => _entity.LabeledAt; set {
                SetProperty(_entity.LabeledAt, value, _entity, (u, n) => u.LabeledAt = n);
                // IsLabeled has no setter of its own, so its change must be announced here by
                // hand. This happens on every set, even when the value is unchanged.
                OnPropertyChanged(nameof(IsLabeled));
            } }
        public DateTime? ConfirmedAt
        {
            get => _entity.ConfirmedAt; set
            {
                SetProperty(_entity.ConfirmedAt, value, _entity, (u, n) => u.ConfirmedAt = n);
                // Announces the change to IsConfirmed in the same way that LabeledAt announces
                // IsLabeled.
                OnPropertyChanged(nameof(IsConfirmed));
            }
        }

        public bool IsManual { get => _entity.IsManual; private set => SetProperty(_entity.IsManual, value, _entity, (u, n) => u.IsManual = n); }

        /// <summary>
        /// A box counts as labeled once any label time is recorded, and setting LabeledAt back to
        /// null clears it.
        /// </summary>
        public bool IsLabeled => LabeledAt != null;

        public bool IsConfirmed => ConfirmedAt != null;
    }
}
