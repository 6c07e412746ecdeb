/*
 * Listens on the entity event store for updates of its production run. On each update it reloads
 * the run to see whether the batch has left the awaiting state. Confirm and Cancel set
 * DialogResult directly.
 */
using System.Windows;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>
/// Waits until the batch is no longer awaiting confirmation (confirmed elsewhere), then closes with
/// true. When the terminal may confirm by itself the operator's Confirm also closes with true;
/// Cancel closes with false.
/// </summary>
public partial class ProductionBatchWaitingForConfirmationDialog : TerminalDialog
{
    private readonly Guid _productionRunId;
    private readonly Guid _productionBatchId;
    private readonly IProductionRunService _productionRunService;
    private readonly IDisposable? _subscription;

    public ProductionBatchWaitingForConfirmationDialog(Guid productionRunId, Guid productionBatchId, bool canConfirmLocally)
    {
        InitializeComponent();

        _productionRunId = productionRunId;
        _productionBatchId = productionBatchId;
        _productionRunService = ServiceLocator.GetRequiredService<IProductionRunService>();

        ConfirmButton.Visibility = canConfirmLocally ? Visibility.Visible : Visibility.Collapsed;

        // Closing later goes through the dispatcher, so this handler need not run on the UI
        // thread.
        _subscription = ServiceLocator.GetRequiredService<IEntityEventStore>()
            .RegisterHandler<EntityUpdatedEvent<ProductionRun, Guid>>(async evt =>
            {
                // Updates of other runs are ignored. The event carries only the id, so the run is
                // reloaded.
                if (evt.EntityId != _productionRunId) return;
                await CheckConfirmedAsync();
            });

        // Disposing the registration on close stops later run updates from reaching a closed
        // dialog.
        Closed += (_, _) => _subscription?.Dispose();
    }

    private async Task CheckConfirmedAsync()
    {
        var productionRun = await _productionRunService.FindByIdAsync(_productionRunId, [nameof(ProductionRun.ProductionBatches)]);
        var batch = productionRun?.ProductionBatches?.FirstOrDefault(b => b.Id == _productionBatchId);
        // A batch that is missing from the run or still awaiting confirmation leaves the dialog
        // waiting.
        if (batch == null || batch.IsAwaitingConfirmation) return;

        await Dispatcher.InvokeAsync(() =>
        {
            // By the time this runs, the operator may already have closed the dialog or set a
            // result; both cases are left alone.
            if (IsLoaded && DialogResult == null) DialogResult = true;
        });
    }

    private void Confirm_Click(object sender, RoutedEventArgs e) => DialogResult = true;

    private void Cancel_Click(object sender, RoutedEventArgs e) => DialogResult = false;
}
