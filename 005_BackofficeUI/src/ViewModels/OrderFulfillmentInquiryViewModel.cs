/*
 * Shows confirmed orders of one document type that are not yet fully fulfilled, optionally
 * narrowed by promised delivery date and by fulfillment state. Changing either selection starts a
 * reload. The reload fetches the confirmed documents with their customers, gets fulfillment
 * summaries for their ids, drops fulfilled orders and applies the state filter. It then rebuilds
 * Items on the UI thread, attaching each order's summary to its model.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels
{
    public partial class OrderFulfillmentInquiryViewModel : ObservableObject
    {
        private readonly IDocumentService _documentService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUIThreadHelper _uiThreadHelper;

        public List<FulfillmentState> FulfillmentStates { get; set; }

        [ObservableProperty]
        private FulfillmentStateCode? selectedFulfillmentStateCode;
        /// <summary>
        /// The generated setter calls this after storing the new value, so the reload reads the
        /// updated selection.
        /// </summary>
        partial void OnSelectedFulfillmentStateCodeChanged(FulfillmentStateCode? oldValue, FulfillmentStateCode? newValue)
        {
            RefreshItemsWithErrorHandling();
        }

        [ObservableProperty]
        private DateTime? selectedDueDate;
        partial void OnSelectedDueDateChanged(DateTime? oldValue, DateTime? newValue)
        {
            RefreshItemsWithErrorHandling();
        }

        /// <summary>
        /// This is async void so the property hooks can start a reload without awaiting it.
        /// Exceptions are caught here because no task exists to carry them back to a caller.
        /// </summary>
        private async void RefreshItemsWithErrorHandling()
        {
            try
            {
                await RefreshItemsAsync();
            }
            catch (Exception ex)
            {
                // _messageDialogService is never assigned (the class has no constructor).
                System.Windows.MessageBox.Show($"Erro: {ex.Message}", "Erro", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }

        public ObservableCollection<DocumentModel> Items { get; }

        [ObservableProperty]
        private DocumentModel? selectedItem;

        private async Task InititalizeAsync()
        {
            try
            {
                // Reference data is loaded before the item list.
                await RefreshDataAsync();
                await RefreshItemsAsync();
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro");
            }
        }

        private async Task RefreshDataAsync()
        {
        }

        private async Task RefreshItemsAsync()
        {
            // Only confirmed documents of the ECId type are requested, together with the current
            // due-date selection.
            DocumentFilter efilter = new DocumentFilter()
            {
                DocumentTypeId = DocumentType.ECId,
                DocumentStatusIds = new List<Guid>() { DocumentStatus.ConfirmedId },
                PromisedDeliveryDate = SelectedDueDate,
            };

            string[] includes = ["Customer"];

            var confirmedOrders = await _documentService.GetAllAsync(null, efilter, includes);

            // Distinct keeps the id list free of repeats if a document is returned more than once.
            List<Guid> documentIds = confirmedOrders
                .Select(x => x.Id!.Value)
                .Distinct()
                .ToList();

            Dictionary<Guid, FulfillmentSummary> fullFilmentSummaries = await _documentService.GetFulfilmentSummariesAsync(documentIds);

            // Fulfilled orders are always dropped, so selecting Fulfilled as the state filter
            // yields an empty list.
            var pendingOrderSummaries = fullFilmentSummaries
                .Where(x => x.Value.FulfillmentStateCode != FulfillmentStateCode.Fulfilled);

            if (SelectedFulfillmentStateCode is not null)
            {
                pendingOrderSummaries = pendingOrderSummaries
                    .Where(x => x.Value.FulfillmentStateCode == SelectedFulfillmentStateCode);
            }

            // A hash set keeps each membership check in the filter below constant-time.
            HashSet<Guid> pendingOrderIds = pendingOrderSummaries
                .Select(x => x.Key)
                .ToHashSet();

            // The filter runs lazily during the UI-thread loop and keeps the service's ordering.
            var pendingOrders = confirmedOrders
                .Where(x => pendingOrderIds.Contains(x.Id!.Value));

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Items.Clear();

                foreach (var pendingOrder in pendingOrders)
                {
                    var model = new DocumentModel(pendingOrder);
                    // The lookup cannot miss, because pendingOrders only holds ids taken from
                    // these summaries.
                    model.FulfillmentSummary = fullFilmentSummaries[pendingOrder.Id!.Value];
                    Items.Add(model);
                }
            });
        }

        private void OnEntityChanged(EntityChangedEvent<Document, Guid> evt)
        {
            // Any Document change reloads the list using the current selections.
            RefreshItemsAsync(); //ignore
        }
    }
}
